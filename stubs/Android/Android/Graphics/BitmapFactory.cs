// Stand-in for Mono.Android (Android.Graphics.BitmapFactory): the app has no image files, so a drawable
// decodes to a blank (transparent) placeholder bitmap; bytes are decoded if Bitmap.Compress wrote them.
using Android.Content.Res;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        private const int PlaceholderSize = 1;

        public static Bitmap DecodeResource(Resources res, int id)
        {
            return DecodeResource(res, id, null);
        }

        public static Bitmap DecodeResource(Resources res, int id, Options opts)
        {
            return Bitmap.CreateBitmap(PlaceholderSize, PlaceholderSize, Bitmap.Config.Argb8888);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            if (data == null || length <= 0)
            {
                return null;
            }
            return Bitmap.Decode(data, offset, length) ?? Bitmap.CreateBitmap(PlaceholderSize, PlaceholderSize, Bitmap.Config.Argb8888);
        }

        public class Options : Java.Lang.Object
        {
            public bool InPurgeable { get; set; }

            public bool InInputShareable { get; set; }
        }
    }
}
