/*
 * Draws a member number with BarcodeGenerator, reads the bitmap's pixels back and decodes them
 * with ZXing, expecting Code 39 and the same digits.
 */
using System.Linq;
using ALBEVAN.Common.Core.Droid.Utilities;
using ALBEVAN.Common.Core.Resources;
using ZXing;
using ZXing.Common;
using Xunit;

namespace ALBEVAN.Tests.Droid
{
    public class BarcodeTests
    {
        [Fact]
        public void TheMemberNumberIsDrawnAsACode39BarcodeThatReadsBack()
        {
            var bitmap = BarcodeGenerator.Generate("1000123456", AppRes.Colors.WhiteBackground);

            var pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);
            // Each ARGB pixel becomes its red, green and blue bytes in that order, with alpha
            // dropped, to match the RGB24 layout given to the luminance source.
            var bytes = pixels.SelectMany(p => new[] { (byte)(p >> 16), (byte)(p >> 8), (byte)p }).ToArray();
            var source = new RGBLuminanceSource(bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.RGB24);
            var result = new MultiFormatReader().decode(new BinaryBitmap(new HybridBinarizer(source)));

            Assert.Equal(BarcodeFormat.CODE_39, result.BarcodeFormat);
            Assert.Equal("1000123456", result.Text);
        }
    }
}
