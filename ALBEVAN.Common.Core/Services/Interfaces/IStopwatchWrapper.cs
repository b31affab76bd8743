/*
 * Starts and stops timers identified by a string key.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public interface IStopwatchWrapper
    {
        void Start(string key);

        void Stop (string key);
    }
}
