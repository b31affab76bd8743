// Stand-in for Mono.Android (Android.OS.Build): the device reports Android 5.0 (API 21).
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Base = 1,
        GingerbreadMr1 = 10,
        Honeycomb = 11,
        JellyBeanMr1 = 17,
        Kitkat = 19,
        Lollipop = 21,
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                // Fixed here; Android reports the running device's level.
                get { return BuildVersionCodes.Lollipop; }
            }
        }
    }
}
