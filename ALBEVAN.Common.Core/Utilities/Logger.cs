namespace ALBEVAN.Common.Core.Utilities
{
    /// <summary>
    /// Holds the logger the application writes to.
    /// </summary>
    public static class Logger
    {
        static Logger()
        {
            Instance = new DefaultLogger();
        }

        /// <summary>
        /// Starts as a DefaultLogger, so logging works before anything assigns a different logger.
        /// </summary>
        public static ILogger Instance { get; set; }
    }
}
