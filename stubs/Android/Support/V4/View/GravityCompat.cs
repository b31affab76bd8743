// Stand-in for the Android support library (Android.Support.V4.View.GravityCompat): start/end gravity.
namespace Android.Support.V4.View
{
    public class GravityCompat : Java.Lang.Object
    {
        public const int Start = 8388611;
        public const int End = 8388613;
    }
}
