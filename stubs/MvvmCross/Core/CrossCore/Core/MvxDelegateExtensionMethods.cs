// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): the Raise extension methods for event handlers.
using System;

namespace Cirrious.CrossCore.Core
{
    public static class MvxDelegateExtensionMethods
    {
        public static void Raise(this EventHandler eventHandler, object sender)
        {
            if (eventHandler == null)
            {
                return;
            }
            eventHandler(sender, EventArgs.Empty);
        }

        public static void Raise<T>(this EventHandler<MvxValueEventArgs<T>> eventHandler, object sender, T value)
        {
            if (eventHandler == null)
            {
                return;
            }
            eventHandler(sender, new MvxValueEventArgs<T>(value));
        }
    }
}
