// Stand-in for Mono.Android (Android.Views.InputMethods.InputMethodManager): there is no soft keyboard
// on this device; hiding it succeeds and does nothing.
namespace Android.Views.InputMethods
{
    [System.Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Java.Lang.Object windowToken, HideSoftInputFlags flags)
        {
            return false;
        }
    }
}
