// Stand-in for Mono.Android (Android.OS.Environment): the device's external storage is a folder in the temp directory.
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = Path.Combine(Path.GetTempPath(), "android-sdcard");
                Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }
    }
}
