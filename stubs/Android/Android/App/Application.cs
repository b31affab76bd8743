// Stand-in for Mono.Android (Android.App.Application): the application context.

namespace Android.App
{
    /// <summary>
    /// Context lazily makes one shared Application, its own ApplicationContext.
    /// </summary>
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

        public override Android.Content.Context ApplicationContext
        {
            get { return this; }
        }
    }
}
