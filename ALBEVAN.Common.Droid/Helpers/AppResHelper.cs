/*
 * Looks up drawable resources by name in the running app's package. By default the name is first
 * translated through AppRes.Images. Passing false uses the name as the raw drawable name.
 * GetIdentifier returns 0 when no drawable has that name.
 */
using Android.App;
using Android.Graphics.Drawables;
using Cirrious.CrossCore.Droid;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Droid.Helpers
{
    public static class AppResHelper
    {
        public static int GetImageId(string drawableName, bool isAppResImage = true)
        {
            var imageName = drawableName;
            if (isAppResImage)
            {
                imageName = AppRes.Images.GetImage(drawableName);
            }
            return Application.Context.Resources.GetIdentifier(imageName, "drawable", Application.Context.PackageName);
        }

        public static Drawable GetDrawable(string drawableName, bool isAppResImage = true)
        {
            var res = GetImageId(drawableName, isAppResImage);
            // The id from GetImageId is passed straight through, so a name that maps to no
            // drawable ends up here as id 0.
            return Application.Context.Resources.GetDrawable(res);
        }
    }
}
