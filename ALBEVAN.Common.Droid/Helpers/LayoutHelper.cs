using System;
using System.Linq;

namespace ALBEVAN.Common.Droid.Helpers
{
    public class LayoutHelper
    {
        /// <summary>
        /// Specify this array for each border[ N ]. For any unspecified values, assign - 1
        /// float[] radii = new float[8]{ 5, 5,   // Top Left Radius ( Top Right Radius is index 2 & 3 )
        ///                               0, 0,   // Top Right Radius ( Bottom Right Radius is index 4 & 5 )
        ///                               0, 0,   // Bottom Right Radius ( Bottom Left Radius is index 6 & 7 )
        ///                               0, 0 }; // Bottom Left Radius ( Using index 0 & 1 )
        ///  any number of value can be specified [1,4,8]
        /// </summary>
        public static float[] GetCornerRadii(string roundedCornerString, int defaultRadius = 0)
        {
            // Every slot starts at defaultRadius, and this array is returned unchanged for null or
            // empty input.
            var radii = new float[8];
            for (var i = 0; i < radii.Length; i++)
            {
                radii[i] = defaultRadius;
            }

            if(!String.IsNullOrEmpty(roundedCornerString))
            {
                // Spaces are stripped and each part is parsed with the current culture. A
                // non-numeric part throws FormatException.
                var parsedRadii = roundedCornerString.Split(",".ToArray())
                    .Select(x => Convert.ToSingle(x.Replace(" ", string.Empty))).ToArray();
                
                if (parsedRadii.Length == 1)
                {
                    for (var i = 0; i < radii.Length; i++)
                    {
                        radii[i] = parsedRadii[0];
                    }
                }
                else if (parsedRadii.Length == 4)
                {
                    // Four values are one per corner, each filling its x/y pair. "1,2,3,4" gives
                    // {1,1,2,2,3,3,4,4}.
                    for (int i = 0; i < parsedRadii.Length; i++)
                    {
                        radii[i*2] = parsedRadii[i];
                        radii[i*2 + 1] = parsedRadii[i];
                    }
                }
                else
                {
                    // Other counts are copied in order. Values past eight are dropped and missing
                    // ones keep the default: "5,6" gives {5,6,d,d,d,d,d,d}.
                    for (int i = 0; i < radii.Length && i < parsedRadii.Length; i++)
                    {
                        radii[i] = parsedRadii[i];
                    }
                }
            }

            return radii;
        }
    }
}
