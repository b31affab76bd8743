/*
 * Static front for keyed timing that forwards Start and Stop to an IStopwatchWrapper resolved once
 * from the Mvx container when the class is first used.
 */
using ALBEVAN.Common.Core.Services.Interfaces;
using Cirrious.CrossCore;

namespace ALBEVAN.Common.Core
{
    public class StopWatch
    {
        static IStopwatchWrapper _stopWatch;

        static StopWatch()
        {
            _stopWatch = Mvx.Resolve<IStopwatchWrapper>();
        }
        
        public static void Start(string key)
        {
            _stopWatch.Start(key);
        }

        public static void Stop(string key)
        {
            _stopWatch.Stop(key);
        }
    }
}
