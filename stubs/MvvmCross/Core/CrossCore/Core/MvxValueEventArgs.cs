// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): event args carrying one value.
using System;

namespace Cirrious.CrossCore.Core
{
    public class MvxValueEventArgs<T> : EventArgs
    {
        public MvxValueEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
