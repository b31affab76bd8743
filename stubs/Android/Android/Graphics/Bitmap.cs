// Stand-in for Mono.Android (Android.Graphics.Bitmap): a real ARGB pixel buffer. Compress writes the
// pixels as a 32-bit BMP file whatever format is asked for (a simple format; enough for this program).
using System;
using System.IO;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        private readonly int[] _pixels;
        private readonly Config _config;

        private Bitmap(int width, int height, Config config)
        {
            Width = width;
            Height = height;
            _config = config;
            _pixels = new int[width * height];
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }
            return new Bitmap(width, height, config);
        }

        public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
        {
            var bitmap = CreateBitmap(width, height, config);
            Array.Copy(colors, bitmap._pixels, width * height);
            return bitmap;
        }

        public Config GetConfig()
        {
            return _config;
        }

        /// <summary>
        /// Unlike Android, this does no bounds check. With x + width past Width, the copy runs on
        /// into the next row instead of throwing IllegalArgumentException.
        /// </summary>
        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (var row = 0; row < height; row++)
            {
                Array.Copy(_pixels, (y + row) * Width + x, pixels, offset + row * stride, width);
            }
        }

        /// <summary>
        /// Like GetPixels, this has no bounds check. It also writes to any bitmap, including one
        /// made from a colour array, which Android makes immutable and refuses with
        /// IllegalStateException.
        /// </summary>
        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (var row = 0; row < height; row++)
            {
                Array.Copy(pixels, offset + row * stride, _pixels, (y + row) * Width + x, width);
            }
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var writer = new BinaryWriter(stream);
            var imageSize = Width * Height * 4;
            writer.Write((byte)'B');
            writer.Write((byte)'M');
            writer.Write(54 + imageSize);
            writer.Write(0);
            writer.Write(54);
            writer.Write(40);
            writer.Write(Width);
            writer.Write(-Height);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(0);
            writer.Write(imageSize);
            writer.Write(2835);
            writer.Write(2835);
            writer.Write(0);
            writer.Write(0);
            foreach (var pixel in _pixels)
            {
                writer.Write(pixel);
            }
            writer.Flush();
            return true;
        }

        /// <summary>Reads what Compress wrote; null for any other data.</summary>
        internal static Bitmap Decode(byte[] data, int offset, int length)
        {
            if (length < 54 || data[offset] != 'B' || data[offset + 1] != 'M')
            {
                return null;
            }
            var width = BitConverter.ToInt32(data, offset + 18);
            var height = Math.Abs(BitConverter.ToInt32(data, offset + 22));
            if (BitConverter.ToInt16(data, offset + 28) != 32 || length < 54 + width * height * 4)
            {
                return null;
            }
            var bitmap = CreateBitmap(width, height, Config.Argb8888);
            Buffer.BlockCopy(data, offset + 54, bitmap._pixels, 0, width * height * 4);
            return bitmap;
        }

        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config("ARGB_8888");

            private readonly string _name;

            private Config(string name)
            {
                _name = name;
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// Only JPEG is defined here; Android also offers PNG and WEBP.
        /// </summary>
        public sealed class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Jpeg = new CompressFormat("JPEG");

            private readonly string _name;

            private CompressFormat(string name)
            {
                _name = name;
            }

            public override string ToString()
            {
                return _name;
            }
        }
    }
}
