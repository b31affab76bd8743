using System;
using System.Linq;

namespace ALBEVAN.Common.Core.Extensions
{
    public static class DayOfWeekExtension
    {
        /// <summary>
        /// Parses one day of the API's day_plan ("Monday", "Mon", any case) into a DayOfWeek.
        /// </summary>
        public static DayOfWeek ParseDayPlan(string dayPlan)
        {
            var day = dayPlan.Trim();
            return Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>()
                .First(x => x.ToString().StartsWith(day, StringComparison.OrdinalIgnoreCase));
        }
    }
}
