// Stand-in for Mono.Android (Android.Util.Log): logcat is the process's standard error.
using System;

namespace Android.Util
{
    /// <summary>
    /// Prints each message as one "priority/tag: message" line on standard error instead of logcat.
    /// </summary>
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            return Write("D", tag, msg);
        }

        public static int Warn(string tag, string msg)
        {
            return Write("W", tag, msg);
        }

        public static int Error(string tag, string msg)
        {
            return Write("E", tag, msg);
        }

        private static int Write(string priority, string tag, string msg)
        {
            var line = priority + "/" + tag + ": " + msg;
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}
