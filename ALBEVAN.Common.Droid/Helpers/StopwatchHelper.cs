/*
 * Times named events for debug logging, keeping one stopwatch per name in a static dictionary
 * shared across the process. Start creates or restarts the named stopwatch. Stop logs its elapsed
 * milliseconds and removes it, so each Start is meant to pair with one Stop.
 */
using System.Collections.Generic;
using ALBEVAN.Common.Core.Utilities;
using System.Diagnostics;

namespace ALBEVAN.Common.Droid.Helpers
{
    public static class StopwatchHelper
    {
        // Create a dictionary that stores stopwatch keys associated with stopwatches.
        private static Dictionary<string, Stopwatch> _timers;

        static StopwatchHelper()
        {
            _timers = new Dictionary<string, Stopwatch>();
        }

        public static void Start(string eventName, string comment = null)
        {
            if (!string.IsNullOrEmpty(eventName))
            {
                // Starting a name that is still running logs the time so far and restarts from
                // zero, so the earlier start is discarded.
                if (_timers.ContainsKey(eventName))
                {
                    Stopwatch stopwatch = _timers[eventName];
                    Logger.Instance.Debug(string.Format("{0} - ReStarted : {1} ms", eventName, stopwatch.ElapsedMilliseconds));
                    stopwatch.Restart();
                }
                else
                {
                    Stopwatch stopwatch = Stopwatch.StartNew();
                    Logger.Instance.Debug(string.Format("{0} - Started", eventName));
                    _timers.Add(eventName, stopwatch);
                }

                // The optional comment is logged only for a valid name, after the start or restart
                // message.
                if (!string.IsNullOrEmpty(comment))
                {
                    Logger.Instance.Debug(string.Format("{0} - {1}", eventName, comment));
                }
            }
            else
            {
                // A null or empty name is only logged, and nothing is timed.
                Logger.Instance.Debug("ERROR. StopwatchHelper eventName is empty.");
            }
        }

        public static void Stop(string eventName)
        {
            // Stopping an unknown or already stopped name only logs a message. For example,
            // Start("load") followed by Stop("load") 120 ms later logs "load - Ended : 120 ms" and
            // forgets the name.
            if (_timers.ContainsKey(eventName))
            {
                Stopwatch stopwatch = _timers[eventName];
                Logger.Instance.Debug(string.Format("{0} - Ended : {1} ms", eventName, stopwatch.ElapsedMilliseconds));
                stopwatch.Stop();
                _timers.Remove(eventName);
            }
            else
            {
                Logger.Instance.Debug(string.Format("{0} - Was not started!", eventName));
            }
        }
    }
}
