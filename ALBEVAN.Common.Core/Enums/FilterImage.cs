/*
 * Maps each FilterImage value to an image file path for views, using an extension method that
 * inserts an icon name into the "Images/{0}.png" pattern.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public enum FilterImage
    {
        Done,
        DoneDisabled,
        Cancel,
        ViewClubs
    }

    public static class FilterImageExtension
    {
        public static string GetFullPath(this FilterImage type)
        {
            string format = "Images/{0}.png";
            string res;
            switch (type)
            {
                case FilterImage.Done:
                    res = "icon-done";
                    break;
                case FilterImage.DoneDisabled:
                    res = "icon-done-disabled";
                    break;
                case FilterImage.Cancel:
                    res = "icon-cancel";
                    break;
                case FilterImage.ViewClubs:
                    res = "icon-view-class";
                    break;
                // Values outside the four named members, such as an integer cast to FilterImage,
                // put the error icon resource name into the same pattern instead of throwing.
                default:
                    res = Resources.AppRes.Images.IconErrorRed;
                    break;
            }

            return string.Format(format, res);
        }
    }
}
