/*
 * Models a section header for one part of the day in a schedule list. Type selects a fixed window
 * from StartTime to EndTime, which ScheduleDateViewModel.CalculateEvents uses to decide which
 * classes fall under the header. The same window is formatted into the header text. HasClasses is
 * set from outside once a class lands in the window, and it chooses between the normal and the
 * no-classes image. The computed members are marked JsonIgnore, which keeps them out of JSON.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using ALBEVAN.Common.Core.Resources;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
namespace ALBEVAN.Common.Core.ViewModels
{
    public class ScheduleEventHeaderViewModel : BaseScheduleEvent
    {
        private bool _hasClasses;
        private DayPart _type;
        public ScheduleEventHeaderViewModel(DayPart dayPart)
        {
            Type = dayPart;
        }

        /// <summary>
        /// Takes the day part from the filter parameter and keeps the given date in a private
        /// property.
        /// </summary>
        public ScheduleEventHeaderViewModel(TimePeriodFilterParameter timePeriodParameter, DateTime dt)
            : this(timePeriodParameter.DayPart)
        {
            Date = dt;
        }

        private DateTime Date { get; set; }

        [JsonIgnore]
        public TimeSpan StartTime
        {
            get
            {
                // The windows are contiguous: 5:00, 8:00, 11:00, 13:00 and 17:00 each start where
                // the previous one ends, and the last ends at 22:00.
                switch (Type)
                {
                    case DayPart.EarlyMorning: return new TimeSpan(5, 0, 0);
                    case DayPart.LateMorning: return new TimeSpan(8, 0, 0);
                    case DayPart.LunchHour: return new TimeSpan(11, 0, 0);
                    case DayPart.Afternoon: return new TimeSpan(13, 0, 0);
                    case DayPart.Evening: return new TimeSpan(17, 0, 0);
                    default: return new TimeSpan(0); // Should be impossible
                }
            }
        }


        [JsonIgnore]
        public TimeSpan EndTime
        {
            get
            {
                // Each end matches the next part's start; callers treat the end as exclusive, so a
                // class at exactly 8:00 belongs to LateMorning.
                switch (Type)
                {
                    case DayPart.EarlyMorning: return new TimeSpan(8, 0, 0);
                    case DayPart.LateMorning: return new TimeSpan(11, 0, 0);
                    case DayPart.LunchHour: return new TimeSpan(13, 0, 0);
                    case DayPart.Afternoon: return new TimeSpan(17, 0, 0);
                    case DayPart.Evening: return new TimeSpan(22, 0, 0);
                    // Together with the default start of 0, an unknown part covers almost the
                    // whole day.
                    default: return new TimeSpan(23, 59, 59); // Should be impossible
                }
            }
        }


        public DayPart Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                RaisePropertyChanged(() => Type);
            }
        }

        [JsonIgnore]
        public string Header
        {
            get
            {
                // Gives the day part's display name followed by its times, for example the name
                // then 8:00 - 11:00AM.
                return string.Format("{0} {1}", DayPartName, StartEndTime);
            }
        }

        [JsonIgnore]
        public string StartEndTime
        {
            get
            {
                // The TimeSpans are added to today's date to get a formattable time. Only the end
                // carries the AM/PM designator, so LunchHour reads 11:00 - 1:00PM in an English
                // culture.
                return string.Format("{0} - {1}", DateTime.Today.Add(StartTime).ToString("h:mm"), DateTime.Today.Add(EndTime).ToString("h:mmtt"));
            }
        }

        [JsonIgnore]
        public string DayPartName
        {
            get
            {
                return Type.Display();
            }
        }

        [JsonIgnore]
        public string DayPartDisplayTime
        {
            get
            {
                // Same format as StartEndTime.
                return string.Format("{0} - {1}", DateTime.Today.Add(StartTime).ToString("h:mm"), DateTime.Today.Add(EndTime).ToString("h:mmtt"));
            }
        }

        [JsonIgnore]
        public string DayPartImage
        {
            get
            {
                // Each day part has a pair of images, and HasClasses picks the one for a window
                // with classes.
                bool hasClasses = this.HasClasses;
                string returnValue = null;
                switch (this.Type)
                {
                    case DayPart.EarlyMorning:
                        returnValue = hasClasses ? AppRes.ScheduleResultsViewModel.Images.EarlyMorning : AppRes.ScheduleResultsViewModel.Images.EarlyMorning_NoClasses;
                        break;
                    case DayPart.LateMorning:
                        returnValue = hasClasses ? AppRes.ScheduleResultsViewModel.Images.LateMorning : AppRes.ScheduleResultsViewModel.Images.LateMorning_NoClasses;
                        break;
                    case DayPart.LunchHour:
                        returnValue = hasClasses ? AppRes.ScheduleResultsViewModel.Images.Lunch : AppRes.ScheduleResultsViewModel.Images.Lunch_NoClasses;
                        break;
                    case DayPart.Afternoon:
                        returnValue = hasClasses ? AppRes.ScheduleResultsViewModel.Images.Afternoon : AppRes.ScheduleResultsViewModel.Images.Afternoon_NoClasses;
                        break;
                    case DayPart.Evening:
                        returnValue = hasClasses ? AppRes.ScheduleResultsViewModel.Images.Evening : AppRes.ScheduleResultsViewModel.Images.Evening_NoClasses;
                        break;
                    default:
                        // Unknown values reuse the early-morning pair.
                        returnValue = hasClasses ?  AppRes.ScheduleResultsViewModel.Images.EarlyMorning : AppRes.ScheduleResultsViewModel.Images.EarlyMorning_NoClasses;
                        break;
                }

                return returnValue;
            }
        }

        public bool HasClasses
        {
            get
            {
                return _hasClasses;
            }
            set
            {
                _hasClasses = value;
                RaisePropertyChanged(() => HasClasses);
            }
        }

        [JsonIgnore]
        public string YourSearchNoClasses
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.YourSearchNoClasses;
            }
        }
    }
}
