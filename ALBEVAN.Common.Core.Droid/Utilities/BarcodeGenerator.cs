using Android.Content;
using Android.Graphics;
using Android.OS;
using ALBEVAN.Common.Core.Resources;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace ALBEVAN.Common.Core.Droid.Utilities
{
	public class BarcodeGenerator
	{
		public BarcodeGenerator ()
		{
		}

		public static Bitmap Generate (string membershipId, XColor xColor)
		{
			Color color = new Color(xColor.Red, xColor.Green, xColor.Blue, xColor.Alpha);

			IBarcodeWriter writer = new BarcodeWriter() { Format = BarcodeFormat.CODE_39, Renderer = new BitmapRenderer { Background = color, Foreground = Color.Black } };
			return writer.Write (string.IsNullOrEmpty (membershipId) ? "0" : membershipId);
		}
	}
}
