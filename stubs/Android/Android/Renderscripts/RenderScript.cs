// Stand-in for Mono.Android (Android.Renderscripts): the blur script hands the input pixels on unblurred;
// enough for the login screen's fade-in animation to run.
using Android.Content;
using Android.Graphics;

namespace Android.Renderscripts
{
    public class RenderScript : Java.Lang.Object
    {
        private RenderScript()
        {
        }

        public static RenderScript Create(Context context)
        {
            return new RenderScript();
        }

        public void Destroy()
        {
        }
    }

    public class Element : Java.Lang.Object
    {
        private Element()
        {
        }

        public static Element U8_4(RenderScript rs)
        {
            return new Element();
        }
    }

    public class Allocation : Java.Lang.Object
    {
        private Allocation(Bitmap bitmap)
        {
            Pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(Pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
        }

        internal int[] Pixels { get; set; }

        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b)
        {
            return new Allocation(b);
        }

        public void CopyTo(Bitmap b)
        {
            b.SetPixels(Pixels, 0, b.Width, 0, 0, b.Width, b.Height);
        }
    }

    public class ScriptIntrinsicBlur : Java.Lang.Object
    {
        private Allocation _input;

        private ScriptIntrinsicBlur()
        {
        }

        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e)
        {
            return new ScriptIntrinsicBlur();
        }

        /// <summary>
        /// The radius is ignored here, while Android's blur rejects any radius outside 0 &lt; r
        /// &lt;= 25 with an exception.
        /// </summary>
        public void SetRadius(float radius)
        {
        }

        public void SetInput(Allocation ain)
        {
            _input = ain;
        }

        public void ForEach(Allocation aout)
        {
            System.Array.Copy(_input.Pixels, aout.Pixels, System.Math.Min(_input.Pixels.Length, aout.Pixels.Length));
        }
    }
}
