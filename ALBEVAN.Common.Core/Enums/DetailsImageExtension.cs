/*
 * Maps each DetailsImage value to a relative PNG path by putting a file name into the
 * Images/{0}.png template. Most names are fixed literals. Cancelled and any unlisted value take
 * AppRes.Images.IconErrorRed, which is read on each call, so a variant that reassigns that
 * property changes those paths from then on.
 */
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.Enums
{
    public  static class DetailsImageExtension
    {
        public static string GetFullPath(this DetailsImage type)
        {
            // {0} takes the file name without extension; for example, DetailsImage.Location gives
            // Images/icon-pin.png.
            var path = "Images/{0}.png";
            string pngName;
            switch (type)
            {
                case DetailsImage.Location:
                    pngName = "icon-pin";
                    break;
                case DetailsImage.Instructor:
                    pngName = "icon-portrait";
                    break;
                case DetailsImage.Cancelled:
                    pngName = AppRes.Images.IconErrorRed;
                    break;
                case DetailsImage.ArrowLeft:
                    pngName = "icon-arrow-circle-left";
                    break;
                case DetailsImage.Call:
                    pngName = "icon-phone-can-pressed";
                    break;
                case DetailsImage.AddToCall:
                    pngName = "icon-add-to";
                    break;
                case DetailsImage.Share:
                    pngName = "icon-share-white";
                    break;
                case DetailsImage.CancelledNotFilled:
                    pngName = "icon-cancelled-not-filled";
                    break;
                case DetailsImage.ViewSchedule:
                    pngName = "icon-view-class";
                    break;
                // Values not listed above resolve to the error icon instead of throwing, so the
                // method always returns a path.
                default:
                    pngName = AppRes.Images.IconErrorRed;
                    break;
            }
            return string.Format(path, pngName);
        }
    }
}
