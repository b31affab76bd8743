/*
 * Converts the shared XColor type into an Android Color, passing its red, green, blue and alpha
 * components in that order.
 */
using Android.Graphics;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Droid.Extentions
{
    public static class ColorExtention
    {
        public static Android.Graphics.Color GetColor(this XColor color)
        {
            return new Android.Graphics.Color(color.Red, color.Green, color.Blue, color.Alpha);            
        }
    }
}
