// Stand-in for ZXing.Net's Android-only ZXing.BarcodeWriter (the served ZXing.Net has only the generic
// writers): encodes with ZXing.Net and renders to an Android.Graphics.Bitmap through BitmapRenderer.
// ZXing.Net's netstandard IBarcodeWriter has no Write, so Write(string) on it is an extension method here.
using Android.Graphics;
using ZXing.Rendering;

namespace ZXing
{
    public class BarcodeWriter : BarcodeWriter<Bitmap>, IBarcodeWriter
    {
        public BarcodeWriter()
        {
            Renderer = new BitmapRenderer();
        }
    }

    public static class BarcodeWriterExtensions
    {
        /// <summary>Encodes the contents and renders them to a bitmap with the writer's renderer.</summary>
        public static Bitmap Write(this IBarcodeWriter writer, string contents)
        {
            return ((IBarcodeWriter<Bitmap>)writer).Write(contents);
        }
    }
}
