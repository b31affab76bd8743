// Stand-in for Mono.Android (Android.App.ActivityAttribute): the manifest entry of an activity. The host reads
// NoHistory, LaunchMode and Label; the project also puts it on fragments as metadata, so it is allowed on any class.
using System;
using Android.Content.PM;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public ActivityAttribute()
        {
            ScreenOrientation = ScreenOrientation.Unspecified;
        }

        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public string Theme { get; set; }

        public string Icon { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public LaunchMode LaunchMode { get; set; }
    }
}
