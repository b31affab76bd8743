using System;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core
{
    /// <summary>
    /// The project's command: an MvxCommand with the same constructors.
    /// </summary>
    public class CMvxCommand : MvxCommand
    {
        public CMvxCommand(Action execute, Func<bool> canExecute = null)
            : base(execute, canExecute)
        {
        }
    }

    /// <summary>
    /// The project's command with a parameter: an MvxCommand{T} with the same constructors.
    /// </summary>
    public class CMvxCommand<T> : MvxCommand<T>
    {
        public CMvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
            : base(execute, canExecute)
        {
        }
    }
}
