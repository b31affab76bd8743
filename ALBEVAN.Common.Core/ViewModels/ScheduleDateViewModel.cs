/*
 * Represents one calendar day in a schedule. It holds the day's date, a flat list of day-part
 * headers and class rows, and the style its calendar button should show. CalculateEvents fills
 * Events by bucketing ScheduleEventModel items into the time window of each
 * ScheduleEventHeaderViewModel, then re-announces HasClasses and CurrentBtnStyle.
 * ChangeDateCommand hands Date back to the owning ScheduleResultsViewModel. A new instance starts
 * with an empty list and IsLoading true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Resources;
using Cirrious.MvvmCross.ViewModels;
using System.Windows.Input;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class ScheduleDateViewModel : BaseViewModel
    {
        private List<BaseScheduleEvent> _events;
        public ScheduleDateViewModel()
        {
            Events = new List<BaseScheduleEvent>();
            IsLoading = true;
        }

        /// <summary>
        /// Writes the fields directly, so no notices are raised during construction. When
        /// displayMonth is omitted, the month label is shown only on the first day of a month: Day
        /// 1 gives true, Day 2 gives false.
        /// </summary>
        public ScheduleDateViewModel(ScheduleResultsViewModel root, DateTime date, ScheduleDateType type, bool? displayMonth = null) : this()
        {
            Root = root;
            _date = date;
            _type = type;
            _displayMonth = displayMonth ?? date.Day == 1;
        }

        [JsonIgnore]
        public ScheduleResultsViewModel Root { get; set; }

        private ICommand _changeDateCommand;
        [JsonIgnore]
        public ICommand ChangeDateCommand
        {
            get
            {
                // Root must be set before this command runs; the parameterless constructor leaves
                // it null.
                _changeDateCommand = _changeDateCommand ?? new CMvxCommand(() => Root.ChangeDate(Date), CanExecuteCommand);
                return _changeDateCommand;
            }
        }

        public XStyle CurrentBtnStyle
        {
            get
            {
                // Order of precedence: selected, then today, then whether the day has classes.
                XStyle currentBtnStyle = AppRes.Styles.CalendarButtonSelected;
                if(!DateSelected){
                    // Today comes from the local clock; SpecifyKind only relabels it, and DateTime
                    // equality ignores Kind. So this matches when _date is the local calendar date
                    // with no time part.
                    if(_date == DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).Date)
                    {
                        currentBtnStyle = AppRes.Styles.CalendarButtonCurrent;    
                    }
                
                    else
                    {
                        currentBtnStyle = HasClasses ? AppRes.Styles.CalendarButton : AppRes.Styles.WeekUIDayOfMonthNoClasses;
                    }
                }
                return currentBtnStyle;
            }
        }

        private bool _dateSelected;
        public bool DateSelected
        {
            get
            {
                return _dateSelected;
            }
            // Only CurrentBtnStyle is announced, since that is the value that changes with
            // selection.
            set
            {
                _dateSelected = value;
                RaisePropertyChanged(() => CurrentBtnStyle);
            }
        }

        private DateTime _date;
        public DateTime Date
        {
            get
            {
                return _date;
            }
            // Announces every string derived from the date so the labels refresh together.
            set
            {
                _date = value;
                RaisePropertyChanged(() => Date);
                RaisePropertyChanged(() => DayOfWeek);
                RaisePropertyChanged(() => Month);
                RaisePropertyChanged(() => MonthStr);
                RaisePropertyChanged(() => Day);
            }
        }

        public List<BaseScheduleEvent> Events
        {
            get
            {
                return _events;
            }
            set
            {
                _events = value;
                RaisePropertyChanged(() => Events);
            }
        }

        private bool _displayMonth;
        public bool DisplayMonth
        {
            get
            {
                return _displayMonth;
            }
            set
            {
                _displayMonth = value;
                RaisePropertyChanged(() => DisplayMonth);
            }
        }

        private ScheduleDateType _type;
        public ScheduleDateType Type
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

        public string DayOfWeek
        {
            get
            {
                // First letter of the current culture's abbreviated day name.
                return Date.ToString("ddd").Substring(0, 1);
            }
        }

        public string Month
        {
            get
            {
                return Date.ToString("MMM").ToUpper();
            }
        }

        public string Day
        {
            get
            {
                return Date.Day.ToString();
            }
        }

        public string MonthStr
        {
            get
            {
                // Empty unless DisplayMonth is true, so only flagged days show the month.
                return DisplayMonth ? Month : string.Empty;
            }
        }

        public bool HasClasses
        {
            get
            {
                // Headers also sit in Events, so only ScheduleEventViewModel entries count as
                // classes.
                return Events.Any(x => x is ScheduleEventViewModel);
            }
        }

        public bool HideSelectDifferentDay
        {
            get
            {
                return HasClasses || IsLoading;
            }
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
                RaisePropertyChanged(() => HideSelectDifferentDay);
            }
        }

        public string NoClasses
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.NoClasses;
            }
        }

        public string SelectDifferentDay
        {
            get
            {
                return AppRes.ScheduleResultsViewModel.SelectDifferentDay;
            }
        }
        /// <summary>
        /// Neither argument may be null. Each header is a time window, and each model is placed
        /// under the header whose window contains its StartTime, with the start inclusive and the
        /// end exclusive.
        /// </summary>
        public void CalculateEvents(List<ScheduleEventModel> models, List<ScheduleEventHeaderViewModel> headers)
        {
            List<BaseScheduleEvent> events = new List<BaseScheduleEvent>();
            // With no headers given, the five standard day parts are used, in time order.
            if (!headers.Any())
            {
                headers = new List<ScheduleEventHeaderViewModel>
                {
                    new ScheduleEventHeaderViewModel(DayPart.EarlyMorning),
                    new ScheduleEventHeaderViewModel(DayPart.LateMorning),
                    new ScheduleEventHeaderViewModel(DayPart.LunchHour),
                    new ScheduleEventHeaderViewModel(DayPart.Afternoon),
                    new ScheduleEventHeaderViewModel(DayPart.Evening),
                };
            }
            FilterOptions filter = FilterOptions.CurrentSearch;
            foreach (ScheduleEventHeaderViewModel header in headers)
            {
                ScheduleEventHeaderViewModel range = header;
                // A header is shown only when the current search has no time-period filter or
                // includes its day part; its classes below are added either way.
                if (!filter.TimePeriods.Any() || filter.TimePeriods.Any(x => x.DayPart == range.Type))
                {
                    events.Add(header);
                }

                // Example: with the LateMorning window of 8:00 to 11:00, models at 9:30 and 8:00
                // become rows 8:00 then 9:30, while a model at 11:00 falls into LunchHour. Models
                // outside every window are dropped.
                List<ScheduleEventViewModel> evnts = models.Where(x => x.StartTime >= range.StartTime && x.StartTime < range.EndTime).OrderBy(x => x.StartTime).Select(se => new ScheduleEventViewModel(se, Date)).ToList();
                if (evnts.Any())
                {
                    // Marks the final row of the group and flags the header so it picks its
                    // with-classes image.
                    evnts.Last().Last = true;
                    header.HasClasses = true;
                    events.AddRange(evnts);
                }
            }
            Events = events;
            // HasClasses and CurrentBtnStyle are computed from Events, so they are announced by
            // hand after the swap.
            RaisePropertyChanged(() => HasClasses);
            RaisePropertyChanged(() => CurrentBtnStyle);
        }
    }
}
