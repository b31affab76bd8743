/*
 * Drives a three-week class schedule screen: it keeps placeholder day view models for the
 * previous, current and next week around a selected date, fills them from the data manager's
 * weekly schedule call, and raises change notifications so bound views refresh. PopulateData sets
 * the date and builds or reuses the weeks through RegenerateScheduleDates. Day and week navigation
 * funnels through SetDate and DateChanged, which either reselect a day within the loaded current
 * week or shift or rebuild the three lists. Schedule results are written into the day view models
 * by UpdateViewModels, and responses are dropped if the selected week changed while they were
 * loading.
 */
using ALBEVAN.Common.Core.Entity.Net;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class ScheduleResultsViewModel : BaseMenueNavigationViewModel
    {
        private CMvxCommand<BaseScheduleEvent> _selectResultCommand;
        private string _filterName;
        private CMvxCommand _editSearchCommand;
        private CMvxCommand _saveScheduleCommand;
        public DateTime _selectedDate;
        private bool _showButtons = true;
        /// <summary>
        /// The three week lists hold the same ScheduleDateViewModel objects that ScheduleDates
        /// concatenates, so flags set through ScheduleDates (DateSelected, IsLoading) show up in
        /// these lists too.
        /// </summary>
        private List<ScheduleDateViewModel> _previous = new List<ScheduleDateViewModel>();
        private List<ScheduleDateViewModel> _current = new List<ScheduleDateViewModel>();
        private List<ScheduleDateViewModel> _next = new List<ScheduleDateViewModel>();

        public ScheduleResultsViewModel()
        {
            ALBEVAN.Common.Core.StopWatch.Start("ScheduleResultsViewModel");
            PopulateData();
            ALBEVAN.Common.Core.StopWatch.Stop("ScheduleResultsViewModel");
        }

        public string FilterName
        {
            get
            {
                // Falls back to the localized class schedule title when the current search has no
                // name (null or empty).
                return
                    string.IsNullOrEmpty(_filterName)
                        ? ALBEVAN.Common.Core.Resources.AppRes.Strings.ClassSchedule
                        : _filterName;
            }
            set
            {
                _filterName = value;
                RaisePropertyChanged(() => FilterName);
            }
        }

        public string EditSearch
        {
            get { return ALBEVAN.Common.Core.Resources.AppRes.ScheduleResultsViewModel.EditSearch; }
        }

        #region INTERACTION
        [JsonIgnore]
        public ICommand EditSearchCommand
        {
            get
            {
                _editSearchCommand = _editSearchCommand ??
                                     new CMvxCommand(() =>
                                                     {
                                                         // Navigation is skipped unless the last recorded
                                                         // network status is Success.
                                                         if (InternetStatus != NetworkStatus.Success)
                                                             return;
                                                         this.Replace<CustomFilterViewModel>();
                                                     }, CanExecuteCommand);
                return _editSearchCommand;
            }
        }

        public bool NoClassesInWeek
        {
            get
            {
                // True when no day of the current week has classes and none is still loading, so
                // it stays false while a week is loading and is true for an empty _current.
                return !_current.Any(c => c.HasClasses || c.IsLoading);
            }
        }

        public bool ShowButtons
        {
            // Buttons are hidden whenever the week has no classes, regardless of the stored flag.
            get { return _showButtons && !NoClassesInWeek; }
            set
            {
                _showButtons = value;
                RaisePropertyChanged(() => ShowButtons);
            }
        }

        [JsonIgnore]
        public ICommand SaveScheduleCommand
        {
            get
            {
                _saveScheduleCommand = _saveScheduleCommand ?? new CMvxCommand(async () => this.Push<SaveScheduleDialogViewModel>(), CanExecuteCommand);
                return _saveScheduleCommand;
            }
        }

        public IList<ScheduleDateViewModel> ScheduleContentDates
        {
            get
            {

                // Gives a three-day window across all loaded weeks: the day before, the selected
                // day and the day after, in date order. For example, with Sunday selected the
                // window includes Saturday from the previous week.
                return ScheduleDates.Where(r => r.Date >= _selectedDate.AddDays(-1) && r.Date <= _selectedDate.AddDays(1)).OrderBy(x => x.Date).ToList();
            }
        }

        public void RaiseScheduleDatesPrevNextChanged()
        {
            RaisePropertyChanged(() => ScheduleDatesPrev);
            RaisePropertyChanged(() => ScheduleDatesNext);
        }
        
        public List<ScheduleDateViewModel> ScheduleDatesCurrent
        {
            get { return _current; }
        }

        public List<ScheduleDateViewModel> ScheduleDatesPrev
        {
            get { return _previous; }
        }

        public List<ScheduleDateViewModel> ScheduleDatesNext
        {
            get { return _next; }
        }

        public List<ScheduleDateViewModel> ScheduleDates
        {
            // Builds a new list on each call, in previous, current, next order.
            get { return _previous.Concat(_current).Concat(_next).ToList(); }
        }

        [JsonIgnore]
        public ICommand SelectResultCommand
        {
            get
            {
                _selectResultCommand = _selectResultCommand ??
                                     new CMvxCommand<BaseScheduleEvent>(
                                         (BaseScheduleEvent scheduleEvent) =>
                                         {
                                             if (InternetStatus != NetworkStatus.Success)
                                                 return;
                                             // Only concrete ScheduleEventViewModel items open
                                             // details; other BaseScheduleEvent types are ignored.
                                             var evt = scheduleEvent as ScheduleEventViewModel;
                                             if (evt != null)
                                             {
                                                 // The selected date is stored in FilterOptions
                                                 // before the class details view is pushed with the
                                                 // class id.
                                                 FilterOptions.CurrentDate = _selectedDate;
                                                 this.Push<ClassDetailsViewModel>(evt.ClassId);
                                             }
                                         }, this.CanExecuteMvxCommand<BaseScheduleEvent>());
                return _selectResultCommand;
            }
        }
        #endregion

        public string Swipe
        {
            get { return ALBEVAN.Common.Core.Resources.AppRes.Images.Swipe; }
        }

        #region FEATURE METHODS

        public async Task PopulateData(bool forceFromService = false)
        {
            _dataManager.TrackState(AnalyticsCategory.CustomSearchExecute.Display(), String.Empty, string.Format("Schedule Results"));

            // Without forceFromService the selection resets to today's date with the time stripped
            // and Kind set to Utc; a forced refresh keeps the date the user is on.
            if(!forceFromService)
            _selectedDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc).Date;

            var filterOptions = FilterOptions.CurrentSearch;
            // Assigns the backing field directly, so no FilterName change is raised here.
            _filterName = filterOptions.Name;

            RaisePropertyChanged(() => RightButtonEnable);
            await RegenerateScheduleDates(_selectedDate, forceFromService);
        }

        public void ChangeDate(DateTime date)
        {
            DateChanged(date);
        }

        public List<DateTime> GetCurrentWeek()
        {
            return ScheduleDates.Where(r => r.Type == ScheduleDateType.CurrentWeek).Select(r => r.Date).ToList();
        }

        public void ToNextDay()
        {
            SetDate(1);
        }

        public void ToNextWeek()
        {
            SetDate(7, () => ScheduleDatesNext);
        }

        public void ToPreviosWeek()
        {
            SetDate(-7, () => ScheduleDatesPrev);
        }

        public void ToPreviousDay()
        {
            SetDate(-1);
        }

        private void SetDate(int offset, System.Linq.Expressions.Expression<Func<List<ScheduleDateViewModel>>> prop = null)
        {
            // SetSelected moves the highlight before DateChanged runs, so the new day appears
            // selected even when DateChanged rebuilds the weeks.
            var selectedDate = _selectedDate.AddDays(offset);
            SetSelected(selectedDate);
            if (prop != null)
            {
                RaisePropertyChanged(prop);
            }
            DateChanged(selectedDate);
        }

        public void DateChanged(DateTime date)
        {
            // Calls for the already selected calendar day do nothing. IsSameWeek is checked
            // against the old selection before the Kind is changed.
            if (_selectedDate != date.Date)
            {
                var isSameWeek = _selectedDate.IsSameWeek(date);
                if (date.Kind != DateTimeKind.Utc)
                {
                    date = DateTime.SpecifyKind(date, DateTimeKind.Utc);
                }
                _selectedDate = date.Date;
                FilterOptions.CurrentDate = _selectedDate;
                // Within the same week and with days already loaded, only the selection and
                // notifications change and nothing is fetched; otherwise the weeks are shifted or
                // rebuilt.
                if (isSameWeek && _current.Any())
                {
                    DataIsReadyRiseEvents(_selectedDate);
                    RaisePropertyChanged(() => ScheduleDatesCurrent);
                }
                else
                {
                    RegenerateScheduleDates(_selectedDate);
                }
            }
        }

        public void ClearCurrentDates()
        {
            _current.Clear();
        }

        private void SetSelected(DateTime date)
        {
            // Clears the previous highlight across all three weeks first, so at most one day is
            // marked selected afterwards.
            ScheduleDateViewModel prevSelected = ScheduleDates.Where(r => r.DateSelected == true).FirstOrDefault();
            if (prevSelected != null)
            {
                prevSelected.DateSelected = false;
            }
            ScheduleDateViewModel selected = ScheduleDates.Where(r => r.Date.Date == date.Date).FirstOrDefault();
            if (selected != null)
            {
                selected.DateSelected = true;
            }
        }

        void DataIsReadyRiseEvents(DateTime date)
        {
            // The check against _selectedDate means a call for a date the user has already left
            // does not move the selection.
            if (date == _selectedDate)
            {
                SetSelected(date);
                Task.Run(() => RisePropertyChanges());
            }
        }

        List<DateTime> GetWeekForDate(DateTime date)
        {
            var dates = new List<DateTime>();
            // Drops the time part; the new DateTime has Unspecified kind.
            DateTime cur = new DateTime(date.Year, date.Month, date.Day);

            // Adds the day itself and each earlier day back to Sunday (DayOfWeek counts Sunday as
            // 0). For Wednesday (3) this gives Wed, Tue, Mon and Sun.
            for (int i = 0; i < ((int) cur.DayOfWeek) + 1; i++)
            {
                dates.Add(cur.AddDays(-i));
            }

            // Adds the days after it up to Saturday: for Wednesday, i runs 1..3, giving Thu, Fri
            // and Sat, for seven dates in all.
            for (int i = 1; i <= 7 - ((int) cur.DayOfWeek) - 1; i++)
            {
                dates.Add(cur.AddDays(i));
            }

            return dates.OrderBy(r => r).ToList();
        }

        private async Task RegenerateScheduleDates(DateTime date, bool forceFromService = false)
        {
            // Captures the requested date, so DataIsReadyRiseEvents reselects only if that date is
            // still the selection when the closure runs.
            Action riseEvents = () =>
                                {
                                    RaisePropertyChanged(() => ScheduleDates);
                                    DataIsReadyRiseEvents(date);
                                    FilterOptions.CurrentDate = _selectedDate;
                                    RaisePropertyChanged(() => ScheduleDatesCurrent);
                                    Task.Run(() => RisePropertyChanges());
                                };

            var dateForCurrentWeek = GetWeekForDate(date);
            // The neighbour weeks are found from the day before the first date and the day after
            // the last date of the current week.
            var dateForPreviousWeek = GetWeekForDate(dateForCurrentWeek.First().AddDays(-1));
            var dateForNextWeek = GetWeekForDate(dateForCurrentWeek.Last().AddDays(1));

            // Reuses the loaded lists when the date is already among the three weeks and no forced
            // refresh was requested; otherwise builds new placeholders.
            if (_current.Any() && !forceFromService && ScheduleDates.Any(r => r.Date == date.Date))
            {
                // Moving forward: current becomes previous, next becomes current (their Type is
                // updated in place) and a fresh placeholder next week is created.
                if (_current.Max(r => r.Date) < date)
                {
                    _previous = _current.Select(c =>
                    {
                        c.Type = ScheduleDateType.PreviousWeek;
                        return c;
                    }).ToList();
                    _current = _next.Select(c =>
                    {
                        c.Type = ScheduleDateType.CurrentWeek;
                        return c;
                    }).ToList();
                    _next = PopulateDefaultData(dateForNextWeek, ScheduleDateType.NextWeek);
                    riseEvents();


                    // Arguments are in the order next, previous, current. The new next week is
                    // always fetched; the other two weeks are fetched only if some of their days
                    // are still loading.
                    await StartDataPopulateAsync(_selectedDate, true, _previous.Any(p=>p.IsLoading), _current.Any(c => c.IsLoading), forceFromService);
                }
                else if (_current.Min(r => r.Date) > date)
                {
                    // Moving backward mirrors the forward case: the new previous week is always
                    // fetched.
                    _next = _current.Select(c =>
                    {
                        c.Type = ScheduleDateType.NextWeek;
                        return c;
                    }).ToList();
                    _current = _previous.Select(c =>
                    {
                        c.Type = ScheduleDateType.CurrentWeek;
                        return c;
                    }).ToList();
                    _previous = PopulateDefaultData(dateForPreviousWeek, ScheduleDateType.PreviousWeek);
                    riseEvents();

                    await StartDataPopulateAsync(_selectedDate, _next.Any(n=>n.IsLoading), true, _current.Any(c => c.IsLoading), forceFromService);
                }
            }
            else
            {
                // A forced refresh keeps the existing view models and refetches all three weeks
                // into them.
                if (!forceFromService)
                {
                    _previous = PopulateDefaultData(dateForPreviousWeek, ScheduleDateType.PreviousWeek);
                    _current = PopulateDefaultData(dateForCurrentWeek, ScheduleDateType.CurrentWeek);
                    _next = PopulateDefaultData(dateForNextWeek, ScheduleDateType.NextWeek);
                    riseEvents();
                }

                await StartDataPopulateAsync(_selectedDate, true, true, true, forceFromService);

            }

            RaisePropertyChanged(() => ScheduleDates);
        }

        private List<ScheduleDateViewModel> PopulateDefaultData(List<DateTime> list, ScheduleDateType type)
        {
            var newList = new List<ScheduleDateViewModel>();

            foreach (var day in list)
            {
                newList.Add(new ScheduleDateViewModel(this, day, type));
            }
            // If none of the new days has DisplayMonth set, the first day gets it. First() needs a
            // non-empty list, which GetWeekForDate provides with seven dates.
            if (!newList.Any(r => r.DisplayMonth))
            {
                newList.First().DisplayMonth = true;
            }

            return newList;
        }

        private async Task Populate(DateTime date, int offset, bool forceFromService, Action<List<ScheduleDateModel>> action)
        {
            // Offsets of 0, 7 and -7 pick the current, next or previous week relative to the week
            // containing the date.
            var startDateForWeek = date.WeekStartDate().AddDays(offset);
            var endDateForWeek = date.WeekEndDate().AddDays(offset);
            var apiResponse = await _dataManager.GetScheduleForWeek(FilterOptions.CurrentSearch, startDateForWeek, endDateForWeek, forceFromService);
            SetInternetStatus(apiResponse.Status);
            // Keeps only results whose dates fall inside the requested week's start and end dates.
            var currentSchedules =
                apiResponse.Result.Where(x => x.Date >= startDateForWeek && x.Date <= endDateForWeek).ToList();

            // The result is applied only if the selection is still in the same week as the date
            // the request was made for; a response that arrives after the user moved to another
            // week is dropped.
            if (date.IsSameWeek(_selectedDate))
            {
                action(currentSchedules);
            }
        }

        private async Task StartDataPopulateAsync(DateTime date, bool forNextWeek, bool forPreviousWeek, bool forCurrentWeek, bool forceFromService = false)
        {
            // The current week is awaited first, then next, then previous, so the visible week
            // fills before its neighbours.
            if (forCurrentWeek)
            await Populate(date, 0, forceFromService, schedules => UpdateViewModels(_current, schedules));
            if (forNextWeek)
                await Populate(date, 7, forceFromService, schedules => UpdateViewModels(_next, schedules));
            if (forPreviousWeek)
            await Populate(date, -7, forceFromService, schedules => UpdateViewModels(_previous, schedules));
        }

        private void UpdateViewModels(List<ScheduleDateViewModel> list, List<ScheduleDateModel> models)
        {
            foreach (var model in models)
            {
                // Each model is matched to a day by calendar date; models with no matching day, or
                // a null list, are skipped.
                var currentScheduleViewModel = list == null
                                                   ? null
                                                   : list.FirstOrDefault(x => x.Date.Date == model.Date.Date);

                if (currentScheduleViewModel != null)
                {
                    // Each day gets its own header list built from the search's time periods for
                    // that date, ordered by Type.
                    currentScheduleViewModel.CalculateEvents(model.Events,
                    FilterOptions.CurrentSearch.TimePeriods.Select(tp => new ScheduleEventHeaderViewModel(tp, model.Date))
                        .OrderBy(m => m.Type)
                        .ToList());
                    // Clearing IsLoading is what lets NoClassesInWeek become true for a week with
                    // no classes.
                    currentScheduleViewModel.IsLoading = false;
                }

            }
        }
        #endregion

        #region PROPERTY CHANGE METHODS

        /// <summary>
        /// Called through Task.Run elsewhere in this class, so these notifications are raised from
        /// a thread-pool thread.
        /// </summary>
        void RisePropertyChanges()
        {
            RaisePropertyChanged(() => ScheduleContentDates);
            RaisePropertyChanged(() => ShowButtons);
            RaisePropertyChanged(() => NoClassesInWeek);
        }

        void RiseContentDatesChanged(List<ScheduleDateModel> currentSchedules)
        {
            // Applies a result to the current week, then notifies the week list and both
            // properties that depend on it.
            UpdateViewModels(_current, currentSchedules);
            RaisePropertyChanged(() => ScheduleDatesCurrent);
            RaisePropertyChanged(() => NoClassesInWeek);
            RaisePropertyChanged(() => ShowButtons);
        }

        void RiseNextContentDatesChanged(List<ScheduleDateModel> currentSchedules)
        {
            // Applies a result to the next week and notifies only ScheduleDatesNext.
            UpdateViewModels(_next, currentSchedules);
            RaisePropertyChanged(() => ScheduleDatesNext);
        }

        void RisePrevContentDatesChanged(List<ScheduleDateModel> currentSchedules)
        {
            // Applies a result to the previous week and notifies only ScheduleDatesPrev.
            UpdateViewModels(_previous, currentSchedules);
            RaisePropertyChanged(() => ScheduleDatesPrev);
        }

        public bool RightButtonEnable
        {
            get
            {
                // Reflects FilterOptions.IsDirty; PopulateData raises the change for this property
                // before loading.
                return FilterOptions.IsDirty;
            }
        }

        public string ProvidedNoResults
        {
            get { return ALBEVAN.Common.Core.Resources.AppRes.ScheduleResultsViewModel.ProvidedNoResults; }
        }
        #endregion
    }
}
