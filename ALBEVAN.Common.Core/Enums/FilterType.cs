/*
 * Kinds of filter; None is 0, so an unset FilterType reads as None.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum FilterType
	{
		None,
		Location,
		Instructor,
        Classes,
        TimePeriod,
        GeoLocation
	}
}
