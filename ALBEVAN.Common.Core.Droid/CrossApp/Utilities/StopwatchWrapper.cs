using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;
using System.Collections.Generic;
using System.Diagnostics;

namespace ALBEVAN.Common.Core.CrossApp.Utilities
{
    public class StopwatchWrapper : IStopwatchWrapper
    {
        /// <summary>
        /// Static so a timing started through one resolved instance can be stopped through another.
        /// </summary>
        private static Dictionary<string, Stopwatch> _watches = new Dictionary<string, Stopwatch>();

        public void Start(string key)
        {
            // Starting a key that is already running discards its earlier timing.
            _watches[key] = new Stopwatch();
            _watches[key].Start();
        }

        public void Stop(string key)
        {
            // Unknown or already stopped keys are ignored; key "Sync" stopped after 120 ms logs
            // "Sync 120 ms".
            if (_watches.ContainsKey(key))
            {
                _watches[key].Stop();
                string message = string.Format(key + " {0} ms", _watches[key].ElapsedMilliseconds);
                Logger.Instance.Debug(message);

                _watches.Remove(key);
            }
        }
    }
}
