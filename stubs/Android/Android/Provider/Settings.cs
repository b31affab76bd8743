// Stand-in for Mono.Android (Android.Provider.Settings): the actions that open the device's settings screens.
namespace Android.Provider
{
    public sealed class Settings : Java.Lang.Object
    {
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}
