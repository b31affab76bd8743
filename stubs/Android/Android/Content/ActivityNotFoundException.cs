// Stand-in for Mono.Android (Android.Content.ActivityNotFoundException): thrown when no app on the device handles an intent.
using System;

namespace Android.Content
{
    /// <summary>
    /// This derives straight from Exception, unlike Mono.Android, where it is a Java
    /// RuntimeException.
    /// </summary>
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message)
            : base(message)
        {
        }
    }
}
