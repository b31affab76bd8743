/*
 * Turns shared image enum values into relative file paths under Images, built from one format
 * string that takes a name and an extension. GetFullPath covers the PNG icons and the navigation
 * bar backgrounds and logos, including the variants named 750w and 1242w. GetFullPathJpg covers
 * only the social share picture. In both methods any value without its own case gives the red
 * error image name with that method's extension, so passing a value to the other method gives an
 * error image path rather than an exception.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.Enums
{
    public static class SharedImageExtension
    {
        /// <summary>
        /// Two placeholders, image name then extension: icon-pin with png gives
        /// Images/icon-pin.png. The field is static and is shared by both methods.
        /// </summary>
        private static string format = "Images/{0}.{1}";

        public static string GetFullPath(this SharedImage type)
        {
            var extenstion = "png";
            switch (type)
            {
                case SharedImage.Location:
                    return string.Format(format, "icon-pin", extenstion);
                case SharedImage.CallClub:
                    return string.Format(format, "icon-call", extenstion);
                case SharedImage.CallClubSmall:
                    return string.Format(format, "icon-call-small", extenstion);
                case SharedImage.IconError:
                    return string.Format(format, "icon-error", extenstion);
                case SharedImage.IconWarningLarge:
                    return string.Format(format, "icon-warning-large", extenstion);
                case SharedImage.IconPlusCircle:
                    return string.Format(format, "icon-plus-circle", extenstion);
                case SharedImage.IconMinusCircle:
                    return string.Format(format, "icon-minus-circle", extenstion);
                case SharedImage.IconBackButton:
                    return string.Format(format, "icon-back-button", extenstion);
                case SharedImage.NavigationBar:
                    return string.Format(format, "navigationBar-background", extenstion);
                case SharedImage.NavigationBar750w:
                    return string.Format(format, "navigationBar-background-750w", extenstion);
                case SharedImage.NavigationBar1242w:
                    return string.Format(format, "navigationBar-background-1242w", extenstion);
                case SharedImage.NavigationBarLogo:
                    return string.Format(format, "navigationBar-backgroundLogo", extenstion);
                case SharedImage.NavigationBarLogo750w:
                    return string.Format(format, "navigationBar-backgroundLogo-750w", extenstion);
                case SharedImage.NavigationBarLogo1242w:
                    return string.Format(format, "navigationBar-backgroundLogo-1242w", extenstion);
                case SharedImage.Logo:
                    return string.Format(format, "navigationBar-Logo", extenstion);
                default:
                    // SocialShare also lands here, because only GetFullPathJpg maps it.
                    return string.Format(format, AppRes.Images.IconErrorRed, extenstion);
            }
        }

        public static string GetFullPathJpg(this SharedImage type)
        {
            var extenstion = "jpg";
            switch (type)
            {
                case SharedImage.SocialShare:
                    return string.Format(format, AppRes.Images.ShareSocial, extenstion);
                default:
                    // Every value other than SocialShare, including all the PNG ones above, gets
                    // the error image name with a jpg extension.
                    return string.Format(format, AppRes.Images.IconErrorRed, extenstion);
            }
        }
    }
}
