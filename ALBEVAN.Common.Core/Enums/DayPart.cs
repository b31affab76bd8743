/*
 * Five parts of the day, ordered from EarlyMorning to Evening.
 */
namespace ALBEVAN.Common.Core.Enums
{
    public enum DayPart
    {
        EarlyMorning,
        LateMorning,
        LunchHour,
        Afternoon,
        Evening
    }
}
