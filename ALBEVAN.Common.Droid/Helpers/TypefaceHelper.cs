/*
 * Maps FontType values to font file names and loads them as Android typefaces from the
 * application's assets, caching the results. GetTypeface(FontType) first resolves the file name,
 * then returns a cached typeface if there is one. Otherwise it loads the typeface through the
 * string overload and stores the result.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Droid.Helpers
{
	public static class TypefaceHelper
	{
		/// <summary>
		/// Keyed by asset file name rather than FontType, so enum values that resolve to the same
		/// file (such as TungstenBlack and the default case) share one entry.
		/// </summary>
		private static Dictionary<string, Android.Graphics.Typeface> _cacheTypefaces = new Dictionary<string, Android.Graphics.Typeface>();

		public static Android.Graphics.Typeface GetTypeface(string fontName)
		{
			try
			{
				// Any exception thrown while loading, for example for a missing asset, is
				// swallowed and turned into a null return.
				return Android.Graphics.Typeface.CreateFromAsset(Application.Context.Assets, fontName);
			}
			catch (Exception) { return null; }
		}

		public static Android.Graphics.Typeface GetTypeface(FontType font)
		{
			var name = GetTypefaceName(font);
			if (_cacheTypefaces.ContainsKey(name))
				return _cacheTypefaces[name];

			var tf = GetTypeface(name);

			// A null from a failed load is cached as well, so later calls for that font return
			// null without trying to load it again.
			_cacheTypefaces.Add(name, tf);

			return tf;
		}

		private static string GetTypefaceName(FontType font)
		{
			switch (font)
			{
				case FontType.SwissBold:
					return "swiss-bold.ttf";

				case FontType.SwissRoman:
					return "swiss-roman.ttf";

				case FontType.SwissLight:
					return "swiss-light.ttf";

				case FontType.SwissGreekLight:
					return "swiss-greek-light.ttf";

				case FontType.VitesseBook:
					return "vitesse-book.otf";

				case FontType.VitesseMedium:
					return "vitesse-medium.otf";

				case FontType.VitesseLight:
					return "vitesse-light.otf";

				case FontType.VitesseBold:
					return "vitesse-bold.otf";

				case FontType.TungstenBlack:
					return "tungsten-black.otf";

				case FontType.TungstenBold:
					return "tungsten-bold.otf";

				case FontType.TungstenMedium:
					return "tungsten-medium.otf";

				case FontType.TungstenSemibold:
					return "tungsten-semibold.otf";

				case FontType.NeueHelveticaMedium:
					return "helveticaneuecyr-medium.otf";

				// Any FontType value not listed above falls back to the TungstenBlack file.
				default:
					return "tungsten-black.otf";
			}
		}
	}
}
