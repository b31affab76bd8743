// Stand-in for Mono.Android (Android.Hardware): 007 imports the namespace; the scanner's camera is played by the device.
namespace Android.Hardware
{
    public class Camera : Java.Lang.Object
    {
    }
}
