/*
 * Extension methods that format a DateTime with fixed patterns and compute the Sunday-to-Saturday
 * week around a date. IsSameWeek compares two dates by their week start.
 */
using System;

namespace ALBEVAN.Common.Core.Extensions
{
    public static class DateTimeExtension
    {
        public static string ToSlashDateString(this DateTime date)
        {
            return date.ToString("MM/dd/yyyy");
        }

        public static string ToLongWithDayDateString(this DateTime date)
        {
            return date.ToString("ddd, MMMM dd, yyyy, hh:mm tt");
        }

        public static string ToDurationString(this DateTime time)
        {
            return time.ToString("HH:mm:ss");
        }

        public static string ToDateWithMonthString(this DateTime time)
        {
            return time.ToString("MMMM dd, yyyy");
        }

        public static DateTime WeekStartDate(this DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so a Wednesday (3) steps back three days to midnight
            // Sunday; the time of day is dropped first.
            return date.Date.AddDays(-(int)date.DayOfWeek);
        }

        public static DateTime WeekEndDate(this DateTime date)
        {
            return date.WeekStartDate().AddDays(6);
        }

        public static bool IsSameWeek(this DateTime source, DateTime param)
        {
            return source.WeekStartDate() == param.WeekStartDate();
        }
    }
}
