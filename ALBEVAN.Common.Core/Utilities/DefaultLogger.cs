/*
 * Logger that accepts debug, warning and error messages and discards them, since every method body
 * is empty.
 */
namespace ALBEVAN.Common.Core.Utilities
{
    public class DefaultLogger : ILogger
    {
        public DefaultLogger()
        {
        }

        public void Debug(string message)
        {
        }

        public void Warn(string message)
        {
        }

        public void Error(string message)
        {
        }
    }
}
