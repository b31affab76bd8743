// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): base of objects that run work on the UI thread.
using System;

namespace Cirrious.CrossCore.Core
{
    public abstract class MvxMainThreadDispatchingObject
    {
        /// <summary>
        /// Hands the action to the registered IMvxMainThreadDispatcher; without one it runs at once.
        /// </summary>
        protected void InvokeOnMainThread(Action action)
        {
            IMvxMainThreadDispatcher dispatcher;
            if (Mvx.TryResolve(out dispatcher))
            {
                dispatcher.RequestMainThreadAction(action);
            }
            else
            {
                action();
            }
        }
    }
}
