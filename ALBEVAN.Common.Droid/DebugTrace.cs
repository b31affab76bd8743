/*
 * MvvmCross trace sink that discards messages passed as a plain string or as a deferred function.
 * It writes only messages that come with format arguments to the debug output.
 */
using Cirrious.CrossCore.Platform;
using System;
using Java.Lang;

namespace ALBEVAN.Common.Droid
{
    public class DebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine(message, args);
            }
            catch (System.FormatException)
            {
                // A message whose placeholders do not match its arguments is reported again
                // through this same overload, with a format string that matches its two arguments.
                Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", level, message);
            }
        }
    }
}
