/*
 * Logging contract with three severity levels: Debug, Warn and Error.
 */
namespace ALBEVAN.Common.Core.Utilities
{
    public interface ILogger
    {
        void Debug(string message);

        void Warn(string message);

        void Error(string message);
    }
}
