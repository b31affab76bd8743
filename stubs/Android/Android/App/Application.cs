// Stand-in for Mono.Android (Android.App.Application): the application context and the UI thread's synchronization context.
using System.Threading;

namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        private static readonly object _lock = new object();
        private static Application _context;

        public Application()
        {
        }

        /// <summary>The application context (created on first use).</summary>
        public static Android.Content.Context Context
        {
            get
            {
                lock (_lock)
                {
                    return _context ?? (_context = new Application());
                }
            }
        }

        /// <summary>Posts to the main looper, as Xamarin's UI synchronization context does.</summary>
        public static SynchronizationContext SynchronizationContext
        {
            get { return Android.OS.Looper.MainLooper.SynchronizationContext; }
        }

        public override Android.Content.Context ApplicationContext
        {
            get { return this; }
        }

        public virtual void OnCreate()
        {
        }
    }
}
