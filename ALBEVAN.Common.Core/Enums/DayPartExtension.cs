/*
 * Maps each DayPart to a localized label, a start and end time of day, a formatted time range and
 * an icon path. The five named parts tile the day from 5:00 to 22:00, each ending where the next
 * starts. DisplayFull joins the same resource labels as Display with DisplayTimeRange, which
 * builds its text from GetStartTime and GetEndTime, so changing a boundary there also changes the
 * shown range. Unlisted values fall back to EarlyMorning's label and icon, but to an empty range
 * text and a whole-day span.
 */
using static ALBEVAN.Common.Core.Resources.AppRes;
using System;

namespace ALBEVAN.Common.Core.Enums
{
    public static class DayPartExtension
    {
        public static string Display(this DayPart dayPart)
        {
            switch (dayPart)
            {
                case DayPart.EarlyMorning:
                    return ScheduleResultsViewModel.EarlyMorning;
                case DayPart.LateMorning:
                    return ScheduleResultsViewModel.LateMorning;
                case DayPart.LunchHour:
                    return ScheduleResultsViewModel.LunchHour;
                case DayPart.Afternoon:
                    return ScheduleResultsViewModel.Afternoon;
                case DayPart.Evening:
                    return ScheduleResultsViewModel.Evening;
                // An unlisted value gets the EarlyMorning label rather than an empty string.
                default:
                    return ScheduleResultsViewModel.EarlyMorning;
            }
        }

        /// <summary>
        /// Boundaries line up with GetEndTime: 8, 11, 13 and 17 o'clock each end one part and start
        /// the next.
        /// </summary>
        public static TimeSpan GetStartTime(this DayPart dayPart)
        {
            switch (dayPart)
            {
                case DayPart.EarlyMorning:
                    return new TimeSpan(5, 0, 0);
                case DayPart.LateMorning:
                    return new TimeSpan(8, 0, 0);
                case DayPart.LunchHour:
                    return new TimeSpan(11, 0, 0);
                case DayPart.Afternoon:
                    return new TimeSpan(13, 0, 0);
                case DayPart.Evening:
                    return new TimeSpan(17, 0, 0);
                // An unlisted value starts at midnight; paired with GetEndTime's 23:59:59 default,
                // it spans the whole day.
                default:
                    return new TimeSpan(0, 0, 0);
            }
        }

        public static TimeSpan GetEndTime(this DayPart dayPart)
        {
            switch (dayPart)
            {
                case DayPart.EarlyMorning:
                    return new TimeSpan(8, 0, 0);
                case DayPart.LateMorning:
                    return new TimeSpan(11, 0, 0);
                case DayPart.LunchHour:
                    return new TimeSpan(13, 0, 0);
                case DayPart.Afternoon:
                    return new TimeSpan(17, 0, 0);
                case DayPart.Evening:
                    return new TimeSpan(22, 0, 0);
                default:
                    return new TimeSpan(23, 59, 59);
            }
        }

        public static string DisplayFull(this DayPart dayPart)
        {
            switch (dayPart)
            {
                case DayPart.EarlyMorning:
                    // Label and range are joined by a space, e.g. the LunchHour label followed by
                    // "11:00am - 1:00pm".
                    return string.Format("{0} {1}", ScheduleResultsViewModel.EarlyMorning, DisplayTimeRange(dayPart));
                case DayPart.LateMorning:
                    return string.Format("{0} {1}", ScheduleResultsViewModel.LateMorning, DisplayTimeRange(dayPart));
                case DayPart.LunchHour:
                    return string.Format("{0} {1}", ScheduleResultsViewModel.LunchHour, DisplayTimeRange(dayPart));
                case DayPart.Afternoon:
                    return string.Format("{0} {1}", ScheduleResultsViewModel.Afternoon, DisplayTimeRange(dayPart));
                case DayPart.Evening:
                    return string.Format("{0} {1}", ScheduleResultsViewModel.Evening, DisplayTimeRange(dayPart));
                // Unlike Display, an unlisted value yields an empty string here.
                default:
                    return string.Empty;
            }
        }

        public static string DisplayTimeRange(this DayPart dayPart)
        {
            // Today's date only serves as a carrier so the TimeSpans can be formatted with
            // DateTime patterns; the date itself never appears in the output.
            DateTime startDT = DateTime.Now.Date.Add(dayPart.GetStartTime());
            DateTime endDT = DateTime.Now.Date.Add(dayPart.GetEndTime());
            // "am" is added to the start only when the range crosses noon. LunchHour (11 to 13)
            // gives "11:00am - 1:00pm", while EarlyMorning (5 to 8) gives "5:00 - 8:00am" and
            // Afternoon (13 to 17) gives "1:00 - 5:00pm", because there the end's designator
            // stands for both times.
            string amStr = endDT.Hour > 12 && startDT.Hour < 12 ? "am" : string.Empty;

            switch (dayPart)
            {
                case DayPart.EarlyMorning:
                    // h gives a 12-hour clock without a leading zero, and tt adds the current
                    // culture's AM/PM designator, lowercased; every named case formats the same
                    // way.
                    return string.Format("{0}{1} - {2}", startDT.ToString("h:mm"), amStr, (endDT).ToString("h:mmtt").ToLower());
                case DayPart.LateMorning:
                    return string.Format("{0}{1} - {2}", startDT.ToString("h:mm"), amStr, (endDT).ToString("h:mmtt").ToLower());
                case DayPart.LunchHour:
                    return string.Format("{0}{1} - {2}", startDT.ToString("h:mm"), amStr, (endDT).ToString("h:mmtt").ToLower());
                case DayPart.Afternoon:
                    return string.Format("{0}{1} - {2}", startDT.ToString("h:mm"), amStr, (endDT).ToString("h:mmtt").ToLower());
                case DayPart.Evening:
                    return string.Format("{0}{1} - {2}", startDT.ToString("h:mm"), amStr, (endDT).ToString("h:mmtt").ToLower());
                default:
                    return string.Empty;
            }
        }

        public static string GetFullPath(this DayPart type, bool enabled)
        {
            // The result is a relative path such as "Images/icon-clock-evening-disabled.png" when
            // enabled is false.
            string imageNameExp = "Images/{0}.png";
            string imageName;
            switch (type)
            {
                case DayPart.EarlyMorning:
                    imageName = enabled ? "icon-clock-early-morning" : "icon-clock-early-morning-disabled";
                    break;
                case DayPart.LateMorning:
                    imageName = enabled ? "icon-clock-late-morning" : "icon-clock-late-morning-disabled";
                    break;
                case DayPart.LunchHour:
                    imageName = enabled ? "icon-clock-lunch-hour" : "icon-clock-lunch-hour-disabled";
                    break;
                case DayPart.Afternoon:
                    imageName = enabled ? "icon-clock-afternoon" : "icon-clock-afternoon-disabled";
                    break;
                case DayPart.Evening:
                    imageName = enabled ? "icon-clock-evening" : "icon-clock-evening-disabled";
                    break;
                default:
                    // For unlisted values the name comes from the Images resource and ignores
                    // enabled.
                    imageName = Images.EarlyMorning;
                    break;
            }
            return string.Format(imageNameExp, imageName);
        }
    }
}
