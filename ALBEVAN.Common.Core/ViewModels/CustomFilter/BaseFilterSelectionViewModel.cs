/*
 * Backs a filter picker list: it turns filter parameters into a flat list of item and section
 * rows, marks rows already chosen, and limits how many can be selected at once. Every item row
 * gets the shared ItemClickedCommand, so taps go to OnListItemClicked, which toggles selection,
 * enables or disables unselected rows around the MaxSelectedItems cap and updates DoneEnabled.
 * Subclasses fill the list in PopulateDataAsync and supply the Done action through _doneCommand.
 * ScheduleSaved builds the current search from a saved search and reloads.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using ALBEVAN.Common.Core.Entity.DB;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Enums;
using Newtonsoft.Json;
using System.Threading.Tasks;


namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class BaseFilterSelectionViewModel : BaseSecondaryNavigationViewModel
    {
        public bool _leftButtonEnabled;
        bool _doneEnabled;

        private List<MvxViewModel> _source = new List<MvxViewModel>();

        private CMvxCommand<MvxViewModel> _itemClickedCommand;

        protected CMvxCommand _cancelCommand;
        protected CMvxCommand _doneCommand;

        public BaseFilterSelectionViewModel()
        {
            _leftButtonEnabled = true;
            // Records an analytics state named after the concrete subclass; IsLoading stays true
            // until a subclass finishes populating.
            _dataManager.TrackState(AnalyticsCategory.CustomSearchFilter.Display(), String.Empty, String.Format(this.GetType().Name));
            IsLoading = true;
        }

        /// <summary>
        /// Selection cap, five unless a subclass overrides it.
        /// </summary>
        protected virtual int MaxSelectedItems
        {
            get { return 5; }
        }

        protected virtual async Task PopulateDataAsync()
        {
        }

        public int SelectedCount
        {
            // Counts only parameter rows that are Selected; section header rows are skipped.
            get { return _source.Where(s => s is FilterParameterViewModel).Count(t => (t as FilterParameterViewModel).Selected); }
        }

        public List<MvxViewModel> Source
        {
            get
            {             
                return _source;
            }
            set
            {
                _source = value;
                RaisePropertyChanged(() => Source);
                // SelectedCount is computed from the list, so it is re-raised whenever the list is
                // replaced.
                RaisePropertyChanged(() => SelectedCount);
            }
        }

        public bool DoneEnabled
        {
            get { return _doneEnabled; }
            set
            {
                _doneEnabled = value;
                RaisePropertyChanged(() => DoneEnabled);
            }
        }

        public bool LeftButtonEnabled
        {
            get { return _leftButtonEnabled; }
            set
            {
                _leftButtonEnabled = value;
                RaisePropertyChanged(() => LeftButtonEnabled);
            }
        }

        /// <summary>
        /// Parameters with no section come first, in input order; then, for each non-empty section
        /// in sorted order, a header row followed by that section's parameters sorted by Name.
        /// Example: A (no section), B (section "Y"), C (section "X") gives A, header X, C, header
        /// Y, B.
        /// </summary>
        public virtual List<MvxViewModel> CreateSource(IEnumerable<IFilterParameter> parameters, IEnumerable<IFilterParameter> selectedParameters, bool displayCount = true)
        {
            var list = new List<MvxViewModel>();

            list.AddRange(parameters.Where(p => String.IsNullOrEmpty(p.Section)).Select(f => new FilterParameterViewModel(f, displayCount)));

            var sections = parameters.Select(p => p.Section).Distinct().OrderBy(s => s);
            foreach (var sec in sections)
            {
                // Distinct may include null or empty sections; those parameters were already added
                // above.
                if (!String.IsNullOrEmpty(sec))
                {
                    list.Add(new FilterSectionViewModel(sec));
                    list.AddRange(parameters.Where(p => p.Section == sec).OrderBy(n => n.Name).Select(f => new FilterParameterViewModel(f, displayCount)));
                }
            }

            // Rows whose Id appears in selectedParameters start selected. The cap test uses the
            // count of selectedParameters itself, so with five passed in and a cap of five, every
            // other row starts disabled.
            if (selectedParameters != null)
            {
                var itemsCount = selectedParameters.Count();
                foreach (var m in list)
                {
                    var itemModel = m as FilterParameterViewModel;
                    if (itemModel != null)
                    {
                        if (selectedParameters.Any(p => p.Id == itemModel.Id))
                        {
                            itemModel.Selected = true;
                        }
                        else if (itemsCount >= MaxSelectedItems)
                            itemModel.Enabled = false;
                    }
                }
            }
            // All item rows share the one lazily created command instance.
            foreach (var l in list)
            {
                if (l is FilterParameterViewModel)
                    (l as FilterParameterViewModel).ItemClickedCommand = ItemClickedCommand;
            }

            return list;
        }

        [JsonIgnore]
        public ICommand ItemClickedCommand
        {
            get
            {
                _itemClickedCommand = _itemClickedCommand ?? new CMvxCommand<MvxViewModel>(OnListItemClicked, CanExecuteMvxCommand<MvxViewModel>());
                return _itemClickedCommand;
            }
        }

        protected List<IFilterParameter> GetSelectedParameters()
        {
            // Returns the underlying models of the selected rows, in list order.
            return _source.Where(l => l is FilterParameterViewModel && (l as FilterParameterViewModel).Selected).Select(s => (s as FilterParameterViewModel).Model).ToList();
        }

        protected virtual void OnListItemClicked(MvxViewModel clickedModel)
        {
            var model = clickedModel as FilterParameterViewModel;

            if (model != null && model.Enabled)
            {
                // Class-type and time-period parameters toggle without checking the cap;
                // deselecting one re-enables every unselected row.
                if (model.Model is ClassTypeFilterParameter || model.Model is TimePeriodFilterParameter)
                {
                    model.Selected = !model.Selected;
                    if (!model.Selected)
                        UpdateNotSelectedItems();
                }                
                else if (!model.Selected)
                {
                    // A new selection is accepted only below the cap. Example: cap 5 with four
                    // selected; tapping a fifth selects it, and since the count now equals 5 every
                    // unselected row is disabled.
                    if (SelectedCount < MaxSelectedItems)
                    {
                        model.Selected = true;
                        if (SelectedCount == MaxSelectedItems)
                            UpdateNotSelectedItems(false);
                    }
                }
                else
                {
                    // After deselecting, a count of cap minus one (for example 5 to 4) re-enables
                    // all unselected rows; if the count is still at or above the cap, the row just
                    // cleared is disabled like the other unselected rows.
                    model.Selected = false;
                    if (SelectedCount == (MaxSelectedItems - 1))
                    {
                        UpdateNotSelectedItems();
                    }
                    else if (SelectedCount >= MaxSelectedItems)
                        model.Enabled = false;
                }
                // Done is enabled only while at least one row is selected.
                DoneEnabled = GetSelectedParameters().Any();
            }
        }

        /// <summary>
        /// Selected rows are left untouched so they can always be cleared.
        /// </summary>
        private void UpdateNotSelectedItems(bool isEnabled = true)
        {
            foreach (var e in _source)
            {
                var fil = e as FilterParameterViewModel;
                if (fil != null && !fil.Selected)
                    fil.Enabled = isEnabled;
            }
        }

        public virtual ICommand CancelCommand
        {
            get
            {
                // Cancel just pops back; it writes nothing to the current search.
                _cancelCommand = _cancelCommand ?? new CMvxCommand(() => Close(), CanExecuteCommand);
                return _cancelCommand;
            }
        }
        protected void Close()
        {
            PopRoot();
        }

        /// <summary>
        /// Runs as async void, so callers cannot await it. It acts only when there is no current
        /// search or it has no clubs; otherwise the existing search is kept and IsLoading is left
        /// as it is.
        /// </summary>
        async public void ScheduleSaved(DBSavedSearch savedSearch)
        {                       
            var searchOptions = FilterOptions.CurrentSearch;
            if (searchOptions == null || !searchOptions.Clubs.Any())
            {
                FilterOptions.CurrentSearch = new FilterOptions(savedSearch);

                await PopulateDataAsync();

                IsLoading = false;
            }
        }

        public virtual ICommand DoneCommand
        {
            // Null in the base class until a subclass assigns _doneCommand.
            get { return _doneCommand; }
        }

        public string WeekClasses
        {
            get { return AppRes.FilterSelectionViewModel.WeekClasses; }
        }

        public string ClubsNearYou
        {
            get { return AppRes.FilterSelectionViewModel.ClubsNearYou; }
        }

        public string RightButtonText
        {
            get { return AppRes.FilterSelectionViewModel.Done; }
        }

        public virtual string LeftButtonText
        {
            get { return AppRes.FilterSelectionViewModel.Cancel; }
        }        
    }
}
