/*
 * View model for the time period filter screen. It loads this week's classes for the clubs in the
 * current search and works out which time periods apply to them. It then builds a selectable list
 * that starts from the periods already chosen. The constructor starts loading without awaiting it,
 * so the Source and IsLoading values change later. Done writes the selection back into the current
 * search and marks the filter options dirty.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Extensions;
using ALBEVAN.Common.Core.Models;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class TimePeriodViewModel
        : BaseFilterSelectionViewModel
    {
         public TimePeriodViewModel()
        {
            PopulateDataAsync();
        }

        //---- Smart XAML fields and commands and base methods -----------

        protected override async Task PopulateDataAsync()
        {
            var filterOptions = FilterOptions.CurrentSearch;
            var timePeriods = _dataManager.GetTimePeriods();
            // SpecifyKind only relabels the value and does not convert it, so 10:00 local time
            // stays 10:00 marked as UTC. The week start and end are derived from that value.
            var now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);

            var responseWrapper = await _dataManager.GetClasses(filterOptions.ClubIds, now.WeekStartDate(), now.WeekEndDate(), false);
            var classes = responseWrapper.Result;

            var tPfilterParameterList = filterOptions.GetFilteredTimePeriods(classes, timePeriods, now.WeekStartDate(), now.WeekEndDate());

            // Done stays disabled after loading, and IsLoading is cleared only once Source has
            // been set.
            Source = CreateSource(tPfilterParameterList, filterOptions.TimePeriods, true);
            DoneEnabled = false;
            IsLoading = false;
        }

        public override ICommand DoneCommand
        {
            get
            {
                _doneCommand = _doneCommand ?? new CMvxCommand(() =>
                {
                    // Cast throws if any selected parameter is not a TimePeriodFilterParameter.
                    // IsDirty is set before Close, so the change is flagged by the time this
                    // screen is closed.
                    FilterOptions.CurrentSearch.TimePeriods = GetSelectedParameters().Cast<TimePeriodFilterParameter>().ToList();
                    FilterOptions.IsDirty = true;
                    Close();
                });

                return _doneCommand;
            }
        }

        //---- Screen fields --------------------------------------------------

        public FilterImage DoneImage
        {
            // Resolved through GetFullPath to "Images/icon-done.png".
            get { return FilterImage.Done; }
        }

        public FilterImage DoneDisabledImage
        {
            get { return FilterImage.DoneDisabled; }
        }

        public FilterImage CancelImage
        {
            get { return FilterImage.Cancel; }
        }
    }
}
