/*
 * Selects which week a schedule covers, relative to the current week.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public enum ScheduleDateType
	{
		PreviousWeek,
		CurrentWeek,
		NextWeek
	}
}
