/*
 * Blurs a bitmap and returns a new bitmap, leaving the input unchanged. When the device runs API
 * 17 or higher and the radius is at most 25, the RenderScript intrinsic blur does the work.
 * Otherwise a software blur runs two passes with equal weights. The first pass averages each row
 * into separate r, g and b arrays with a sliding sum. The second pass averages those arrays down
 * each column and writes opaque pixels. Edge pixels are repeated to fill windows that hang past
 * the borders. The software path ignores the source alpha.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ALBEVAN.Common.Droid
{
	class StackBlur
	{
		/// <summary>
		/// Builds an input allocation from the source, runs the intrinsic blur into an output
		/// allocation of the same size and config, copies the result back, and then destroys the
		/// RenderScript context.
		/// </summary>
		private static Bitmap GetBlurredBitmapRenderScript(Context context, Bitmap originalBitmap, int radius)
		{

			Android.Renderscripts.RenderScript rsScript = Android.Renderscripts.RenderScript.Create (context);
			Android.Renderscripts.Allocation alloc = Android.Renderscripts.Allocation.CreateFromBitmap (rsScript, originalBitmap);
			Android.Renderscripts.ScriptIntrinsicBlur blur = Android.Renderscripts.ScriptIntrinsicBlur.Create (rsScript, Android.Renderscripts.Element.U8_4 (rsScript));
			blur.SetRadius (radius);
			blur.SetInput (alloc);

			var result = Bitmap.CreateBitmap (originalBitmap.Width, originalBitmap.Height, originalBitmap.GetConfig());
			Android.Renderscripts.Allocation outAlloc = Android.Renderscripts.Allocation.CreateFromBitmap (rsScript, result);

			blur.ForEach (outAlloc);
			outAlloc.CopyTo (result);

			rsScript.Destroy ();
			return result;

		}

		/// <summary>
		/// Gets the blurred bitmap.
		/// </summary>
		/// <returns>The blurred bitmap.</returns>
		/// <param name="context">Context.</param>
		/// <param name="original">Original.</param>
		/// <param name="radius">Radius.</param>
		public static Bitmap GetBlurredBitmap(Android.Content.Context context, Bitmap original, int radius)
		{
			if (radius < 1)
			{
				throw new ArgumentOutOfRangeException("radius", "Radius must be > =1.");
			}
			// ScriptIntrinsicBlur accepts radii up to 25, so larger radii fall through to the
			// software path even on newer devices.
			if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1 && radius <= 25)
			{
				return GetBlurredBitmapRenderScript(context, original, radius);
			}
			var w = original.Width;
			var h = original.Height;
			var wm = w - 1;
			var hm = h - 1;
			var wh = w * h;
			// div is the window width; for radius 2 it is 5 pixels.
			var div = radius + radius + 1;

			var r = new int[wh];
			var g = new int[wh];
			var b = new int[wh];
			int x, y, i;
			int yi = 0, yw;

			var vmin = new int[Math.Max(w, h)];

			// dv maps a channel sum to its average without dividing per pixel. The largest sum is
			// 255*div, so 256*div entries cover it; for div 5, a sum of 640 maps to 128.
			var dv = new int[256 * div];
			for (i = 0; i < 256 * div; i++)
			{
				dv[i] = (i / div);
			}


			var pix = new int[wh];
			original.GetPixels(pix, 0, w, 0, 0, w, h);
			var vmax = new int[Math.Max(w, h)];
			var rsum = 0;
			var gsum = 0;
			var bsum = 0;
			yw = 0;
			for (y = 0; y < h; y++)
			{
				rsum = 0;
				gsum = 0;
				bsum = 0;
				// Seeds the window for x = 0. Indices are clamped to 0..wm, so pixel 0 is counted
				// radius+1 times; with radius 2 the window reads pixels 0,0,0,1,2.
				for (i = -radius; i <= radius; i++)
				{
					var p = pix[yw + Math.Min(wm, Math.Max(i, 0))];
					rsum += (p & 0xff0000) >> 16;
					gsum += (p & 0x00ff00) >> 8;
					bsum += p & 0x0000ff;
				}
				for (x = 0; x < w; x++)
				{
					r[yi] = dv[rsum];
					g[yi] = dv[gsum];
					b[yi] = dv[bsum];


					// The entering index (vmin) and leaving index (vmax) depend only on x, so they
					// are computed on the first row and reused for every later row.
					if (y == 0)
					{
						vmin[x] = Math.Min(x + radius + 1, wm);
						vmax[x] = Math.Max(x - radius, 0);
					}
					var p1 = pix[yw + vmin[x]];
					var p2 = pix[yw + vmax[x]];

					// Slides the window one pixel right by adding the entering pixel and
					// subtracting the leaving one. The masked difference is a multiple of 65536,
					// so the arithmetic shift gives the exact signed change.
					rsum += ((p1 & 0xff0000) - (p2 & 0xff0000)) >> 16;
					gsum += ((p1 & 0x00ff00) - (p2 & 0x00ff00)) >> 8;
					bsum += (p1 & 0x0000ff) - (p2 & 0x0000ff);
					yi++;
				}
				yw += w;
			}
			for (x = 0; x < w; x++)
			{
				rsum = 0;
				gsum = 0;
				bsum = 0;
				// yp starts radius rows above the top. Math.Max clamps those rows to row 0, and yp
				// stops advancing at the last row when the image is shorter than the window.
				var yp = - radius * w;
				for (i = -radius; i <= radius; i++)
				{
					yi = Math.Max(0, yp) + x;
					rsum += r[yi];
					gsum += g[yi];
					bsum += b[yi];
					if (i < hm)
					{
						yp += w;
					}
				}
				yi = x;
				for (y = 0; y < h; y++)
				{
					// Rebuilds an opaque pixel from the averaged channels.
					var colPixel = (int)(0xff000000 | (dv[rsum] << 16) | (dv[gsum] << 8) | dv[bsum]);
					// An opaque black result is replaced by 0xffffff, whose alpha byte is zero.
					if (colPixel == unchecked((int) 0xff000000)) {
						colPixel = 0xffffff;
					}
					pix [yi] = colPixel;



					if (x == 0)
					{

						// vmin and vmax are reused here as row offsets (row times w) and filled on
						// the first column; both arrays are sized Math.Max(w, h) so they fit
						// either pass.
						vmin[y] = Math.Min(y + radius + 1, hm) * w;
						vmax[y] = Math.Max(y - radius, 0) * w;
					}
					var p1 = x + vmin[y];
					var p2 = x + vmax[y];

					rsum += r[p1] - r[p2];
					gsum += g[p1] - g[p2];
					bsum += b[p1] - b[p2];

					yi += w;
				}
			}
			return Bitmap.CreateBitmap(pix, w, h, Bitmap.Config.Argb8888);

		}
	}
}
