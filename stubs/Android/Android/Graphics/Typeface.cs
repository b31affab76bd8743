// Stand-in for Mono.Android (Android.Graphics.Typeface): a font, known by name. CreateFromAsset fails as
// Android does when the font file is not among the app's assets.
using Android.Content.Res;

namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        private Typeface(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            try
            {
                using (mgr.Open(path))
                {
                }
            }
            catch (System.IO.IOException)
            {
                throw new System.Exception("native typeface cannot be made: " + path);
            }
            return new Typeface(path);
        }
    }
}
