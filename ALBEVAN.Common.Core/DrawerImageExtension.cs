/*
 * Maps each drawer menu entry to the relative path of its PNG icon in the Images folder. Any value
 * without its own case falls back to the red error image, still with the same folder and
 * extension.
 */
using Images = ALBEVAN.Common.Core.Resources.AppRes.Images;
namespace ALBEVAN.Common.Core
{
    public static class DrawerImageExtension
    {
        public static string GetFullPath(this DrawerImage type)
        {
            // The one placeholder takes the icon name, so DrawerImage.Card gives
            // Images/icon-menu-card.png.
            var format = "Images/{0}.png";

            switch (type)
            {
                case DrawerImage.Home:
                    return string.Format(format, "icon-menu-home");
                case DrawerImage.Create:
                    return string.Format(format, "icon-menu-create-schedule");
                case DrawerImage.Card:
                    return string.Format(format, "icon-menu-card");
                case DrawerImage.Info:
                    return string.Format(format, "icon-menu-info");
                case DrawerImage.Setting:
                    return string.Format(format, "icon-menu-setting");
                case DrawerImage.Feedback:
                    return string.Format(format, "icon-menu-feedback");
                case DrawerImage.SignOut:
                    return string.Format(format, "icon-menu-signout");
                default:
                    return string.Format(format, Images.IconErrorRed);
            }
        }
    }
}
