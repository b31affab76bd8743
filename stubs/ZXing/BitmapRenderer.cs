// Stand-in for ZXing.Net's Android-only ZXing.Rendering.BitmapRenderer: draws ZXing.Net's BitMatrix into
// an Android.Graphics.Bitmap, one pixel per module, Foreground where set, Background elsewhere.
using Android.Graphics;
using ZXing.Common;

namespace ZXing.Rendering
{
    /// <summary>
    /// Options and content are ignored in this stub, unlike ZXing.Net, whose renderer uses them for
    /// scaling, and can write the content as text under one-dimensional codes.
    /// </summary>
    public class BitmapRenderer : IBarcodeRenderer<Bitmap>
    {
        public BitmapRenderer()
        {
            Foreground = Color.Black;
            Background = Color.White;
        }

        public Color Foreground { get; set; }

        public Color Background { get; set; }

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
        {
            return Render(matrix, format, content, null);
        }

        public Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var width = matrix.Width;
            var height = matrix.Height;
            var pixels = new int[width * height];
            int foreground = Foreground;
            int background = Background;
            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x++)
                {
                    pixels[y * width + x] = matrix[x, y] ? foreground : background;
                }
            }
            return Bitmap.CreateBitmap(pixels, width, height, Bitmap.Config.Argb8888);
        }
    }
}
