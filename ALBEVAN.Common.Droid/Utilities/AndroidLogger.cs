/*
 * Implements ILogger by writing debug, warning and error messages to the Android log, all under
 * one fixed tag.
 */
using Android.Util;
using ALBEVAN.Common.Core.Utilities;

namespace ALBEVAN.Common.Droid.Utilities
{
	public class AndroidLogger : ILogger
	{
        static string TAG = "ALBEVAN";
           

        public AndroidLogger()
        {
        }

        public void Debug(string message)
        {
            Log.Debug(TAG, message);
        }

        public void Warn(string message)
        {
            Log.Warn(TAG, message);
        }

        public void Error(string message)
        {
            Log.Error(TAG, message);
        }
    }
}
