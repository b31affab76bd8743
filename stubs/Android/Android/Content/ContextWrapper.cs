// Stand-in for Mono.Android (Android.Content.ContextWrapper): a context that hands its calls to a base context.
using System;

namespace Android.Content
{
    public class ContextWrapper : Context
    {
        private Context _baseContext;

        public ContextWrapper()
        {
        }

        public ContextWrapper(Context context)
        {
            _baseContext = context;
        }

        protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// Calling this again replaces the base context, where Android's ContextWrapper throws an
        /// IllegalStateException once a base is already set.
        /// </summary>
        protected virtual void AttachBaseContext(Context context)
        {
            _baseContext = context;
        }

        internal void Attach(Context context)
        {
            AttachBaseContext(context);
        }
    }
}
