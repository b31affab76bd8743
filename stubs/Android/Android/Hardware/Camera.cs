// Stand-in for Mono.Android (Android.Hardware): the scanner binding (Evsanix) imports the namespace; the scanner's camera is played by the device.
namespace Android.Hardware
{
    public class Camera : Java.Lang.Object
    {
    }
}
