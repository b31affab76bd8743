/*
 * Turns a FilterType into display text.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public static class FilterTypeExtension
    {
        public static string Display(this FilterType filterType)
        {
            switch (filterType)
            {
                case FilterType.Location:
                    return filterType.ToString();
                // TimePeriod is the only listed member whose text differs from its enum name,
                // gaining a space; the other listed members return their names, and unlisted
                // values return an empty string.
                case FilterType.TimePeriod:
                    return "Time Period";
                case FilterType.Instructor:
                    return filterType.ToString();
                case FilterType.Classes:
                    return filterType.ToString();
                case FilterType.GeoLocation:
                    return filterType.ToString();
                default:
                    return string.Empty;
            }
        }
    }
}
