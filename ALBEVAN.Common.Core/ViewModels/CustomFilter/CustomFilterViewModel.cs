/*
 * A view model for the custom filter screen. It builds one header per type in
 * AppSettings.AvailableFilters. UpdateView fills each header's items from the static
 * FilterOptions.CurrentSearch. A cancellable refresh then counts the classes this week that match
 * the search and shows that count on the view button. Headers call back into UpdateClassesCount
 * after they change the shared search. Overlapping refreshes are resolved by cancelling the older
 * one.
 */
namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Cirrious.MvvmCross.Plugins.WebBrowser;
    using ALBEVAN.Common.Core;
    using ALBEVAN.Common.Core.Entity.DB;
    using ALBEVAN.Common.Core.Entity.Net;
    using ALBEVAN.Common.Core.Enums;
    using ALBEVAN.Common.Core.Extensions;
    using ALBEVAN.Common.Core.Models;
    using ALBEVAN.Common.Core.Resources;
    using ALBEVAN.Common.Core.ViewModels.Dialogs;
    using Newtonsoft.Json;

    #endregion

    public class CustomFilterViewModel : BaseMenueNavigationViewModel
    {
        #region Fields

        /// <summary>
        /// Source for the count refresh now running, or null when none is. Each new refresh cancels
        /// the previous token, so only the latest result reaches the button text.
        /// </summary>
        private CancellationTokenSource _cancelationTokenSource;
        private List<FilterHeaderViewModel> _filters;
        private bool _saveButtonEnabled;
        private bool _viewButtonEnabled;
        private CMvxCommand _saveCommand;
        private CMvxCommand _viewCommand;
        private string _filterName;
        /// <summary>
        /// Starts as the plain label with no count; UpdateRightButtonText replaces it.
        /// </summary>
        private string _rigthButtonText = AppRes.CustomFilterViewModel.ViewClasses;

        #endregion

        #region Constructors

        public CustomFilterViewModel()
        {
            // PopulateDataAsync is async void and not awaited. The headers are added before its
            // first await, so they exist when the constructor returns. The default filter options
            // may still be loading after that.
            this.PopulateDataAsync();
        }

        #endregion

        #region Methods
        private async void PopulateDataAsync()
        {
            // Filters is a plain List, so adding items does not notify views; the headers are
            // added straight after this assignment, before any binding reads them.
            this.Filters = new List<FilterHeaderViewModel>();

            this.IsLoading = true;
            

            foreach (var filterType in AppSettings.AvailableFilters)
            {
                // Only the Instructor header gets the "filter by" heading. The others get an empty
                // string, which makes their TopHeaderVisible false.
                this.Filters.Add(new FilterHeaderViewModel(this) { FilterType = filterType, TopHeader = filterType == FilterType.Instructor ? AppRes.Strings.FilterBy : string.Empty });
            }

            this.ViewButtonEnabled = true;

            // Defaults are fetched only when no search exists yet; the result becomes the shared
            // static search that UpdateView and the headers read.
            if (FilterOptions.CurrentSearch == null)
            {
                FilterOptions filterOptions = await this._dataManager.GetDefaultFilterOptionsAsync();
                FilterOptions.CurrentSearch = filterOptions;
            }
        }

        /// <summary>
        /// Fire-and-forget entry point. For example, with two quick deletes the first run is
        /// cancelled, and when it resumes it returns without touching the UI.
        /// </summary>
        public async void UpdateClassesCount()
        {
            if (this._cancelationTokenSource != null)
            {
                this._cancelationTokenSource.Cancel();
            }

            this._cancelationTokenSource = new CancellationTokenSource();
            var token = this._cancelationTokenSource.Token;

            await this.UpdateClassesCount(token);

            // The field is cleared only if this run was not superseded, so a cancelled run cannot
            // null out the newer run's source.
            if (!token.IsCancellationRequested)
            {
                this._cancelationTokenSource = null;
            }
        }

        /// <summary>
        /// Awaitable body of the refresh. It shows loading and an uncounted label, fetches this
        /// week's classes for the searched clubs, then counts the ones that match.
        /// </summary>
        public async Task UpdateClassesCount(CancellationToken token)
        {
            this.IsLoading = true;
            // -1 drops the count from the label while loading.
            this.UpdateRightButtonText(-1);

            var filterOptions = FilterOptions.CurrentSearch;

            // Current local time relabelled as UTC with no conversion; WeekStartDate and
            // WeekEndDate of it bound both the request and the count.
            var start = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Utc);

            ResponceWrapper<List<DBClass>> classesResponce = await this._dataManager.GetClasses(filterOptions.ClubIds, start.WeekStartDate(), start.WeekEndDate(), false);

            // Checked after the await: a superseded run returns here and leaves IsLoading and the
            // label to the newer run.
            if (token.IsCancellationRequested)
            {
                return;
            }

            await this.SetInternetStatus(classesResponce.Status);

            // The count comes from the search's own filtering of the returned classes over the
            // same week bounds.
            int count = filterOptions.GetClassesCount(classesResponce.Result, start.WeekStartDate(), start.WeekEndDate());

            this.UpdateRightButtonText(count);
            this.IsLoading = false;
        }

        #endregion

        #region Properties

        public List<FilterHeaderViewModel> Filters
        {
            get
            {
                return this._filters;
            }
            set
            {
                this._filters = value;
                this.RaisePropertyChanged(() => this.Filters);
            }
        }

        public string FilterName
        {
            get
            {
                // Falls back to the ClassSchedule text, so a null or empty name never reaches the
                // view.
                return string.IsNullOrEmpty(this._filterName) ? AppRes.Strings.ClassSchedule : this._filterName;
            }

            set 
            {
                this._filterName = value;
                this.RaisePropertyChanged(() => this.FilterName);
            }
        }

        public bool SaveButtonEnabled
        {
            get
            {
                return this._saveButtonEnabled;
            }
            set
            {
                this._saveButtonEnabled = value;
                this.RaisePropertyChanged(() => this.SaveButtonEnabled);
            }
        }

        public bool ViewButtonEnabled
        {
            get
            {
                return this._viewButtonEnabled;
            }
            set
            {
                this._viewButtonEnabled = value;
                this.RaisePropertyChanged(() => this.ViewButtonEnabled);
            }
        }

        public string RightButtonText
        {
            get
            {
                return this._rigthButtonText;
            }
            set
            {
                this._rigthButtonText = value;
                this.RaisePropertyChanged(() => this.RightButtonText);
            }
        }

        /// <summary>
        /// A negative count means unknown. For example, 12 gives the label followed by " (12)", and
        /// -1 gives the label alone.
        /// </summary>
        public void UpdateRightButtonText(int count)
        {
            if (count >= 0)
            {
                this.RightButtonText = string.Format("{0} ({1})", AppRes.CustomFilterViewModel.ViewClasses, count);
            }
            else
            {
                this.RightButtonText = string.Format("{0}", AppRes.CustomFilterViewModel.ViewClasses);
            }
        }

        [JsonIgnore]
        public ICommand SaveCommand
        {
            get 
            {
                // Created lazily once and reused; execution is gated by CanExecuteCommand.
                this._saveCommand = this._saveCommand ?? new CMvxCommand(() =>
                {
                    this.Push<SaveScheduleDialogViewModel>();
                }, this.CanExecuteCommand);

                return this._saveCommand;
            }
        }

        [JsonIgnore]
        public ICommand ViewCommand
        {
            get
            {
                this._viewCommand = this._viewCommand ?? new CMvxCommand(() =>
                {
                    // Replace, not Push, swaps this screen for the results screen.
                    this.Replace<ScheduleResultsViewModel>();
                });

                return this._viewCommand;
            }
        }

        /// <summary>
        /// Refreshes the screen from the current search. It records the analytics state, copies the
        /// name, saves the search and rebuilds each header's items, then starts a count refresh.
        /// </summary>
        public async void UpdateView()
        {
            this._dataManager.TrackState(AnalyticsCategory.CustomSearch.Display(), string.Empty, string.Format(AppRes.CustomFilterViewModel.HeaderMessage));

            var filterOptions = FilterOptions.CurrentSearch;

            this.FilterName = filterOptions.Name;

            this._dataManager.SaveCurrentSearch(FilterOptions.CurrentSearch);

            if (filterOptions != null)
            {
                foreach (var header in this._filters)
                {
                    switch (header.FilterType)
                    {
                        case FilterType.Location:
                            // Each item gets its header's Delete and Select commands. Remove
                            // buttons are hidden when there are fewer than two clubs, so the last
                            // location cannot be removed; Delete keeps this flag current
                            // afterwards.
                            header.Filters = new System.Collections.ObjectModel.ObservableCollection<FilterViewModel>(filterOptions.Clubs.Select(x => new FilterViewModel(header.Delete, header.Select)
                            {
                                Id = x.Id,
                                Name = x.Name,
                                IsRemoveButtonHidden = filterOptions.Clubs.Count < 2
                            }).ToList());

                            break;
                        case FilterType.Instructor:
                            header.Filters = new System.Collections.ObjectModel.ObservableCollection<FilterViewModel>(filterOptions.Instructors.Select(x => new FilterViewModel(header.Delete, header.Select)
                            {
                                Id = x.Id,
                                Name = x.Name
                            }).ToList());
                            break;
                        case FilterType.Classes:
                            header.Filters = new System.Collections.ObjectModel.ObservableCollection<FilterViewModel>(filterOptions.ClassTypes.Select(x => new FilterViewModel(header.Delete, header.Select)
                            {
                                Id = x.Id,
                                Name = x.Name
                            }).ToList());
                            break;
                        case FilterType.TimePeriod:
                            // Time periods are the only items that carry a Description.
                            header.Filters = new System.Collections.ObjectModel.ObservableCollection<FilterViewModel>(filterOptions.TimePeriods.Select(x => new FilterViewModel(header.Delete, header.Select)
                            {
                                Id = x.Id,
                                Name = x.Name,
                                Description = x.Description
                            }).ToList());
                            break;
                    }
                }
            }

            // Not awaited; it cancels any count refresh already running.
            this.UpdateClassesCount();
        }

        #endregion
    }
}
