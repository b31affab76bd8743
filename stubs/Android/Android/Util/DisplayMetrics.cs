// Stand-in for Mono.Android (Android.Util.DisplayMetrics): the screen's density, a baseline (mdpi) screen's.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Starts at 1 here; a new Android DisplayMetrics holds 0 until filled.
        /// </summary>
        public float Density { get; set; } = 1f;
    }
}
