// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): runs actions on the UI thread.
using System;

namespace Cirrious.CrossCore.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }
}
