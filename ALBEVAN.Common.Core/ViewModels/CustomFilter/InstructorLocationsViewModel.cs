/*
 * Screen model shown after instructor selection, listing the clubs in
 * FilterOptions.CurrentSearch.AdditionalClubIds as selectable locations. Its constructor fills the
 * list synchronously, so those ids must be set before the screen is shown. Done adds the chosen
 * locations to the current search and closes; the left button reads Skip.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class InstructorLocationsViewModel : BaseFilterSelectionViewModel
    {
        public InstructorLocationsViewModel()
        {
            PopulateData();
        }

        protected void PopulateData()
        {
            var filterOptions = FilterOptions.CurrentSearch;
            var clubs = _dataManager.GetClubs(filterOptions.AdditionalClubIds);
            var locations = filterOptions.GetFilteredLocations(clubs);

            // Passes false so rows show no counts. The stored Clubs are passed as the selection,
            // but the override below never reads them.
            Source = CreateSource(locations, filterOptions.Clubs, false);
            DoneEnabled = false;
            if (FilterOptions.CurrentSearch.ClubIds.Any())
            {
                IsLoading = false;
            }
        }

        public override ICommand DoneCommand
        {
            get
            {
                _doneCommand = _doneCommand ?? new CMvxCommand(() =>
                    {
                    
                        var list = GetSelectedParameters();
                        // Adds to the search's existing locations rather than replacing them, then
                        // marks the filter dirty.
                        FilterOptions.CurrentSearch.AddLocations(list.Cast<LocationFilterParameter>());
                        FilterOptions.IsDirty = true;
                        Close();
                    }, CanExecuteCommand);

                return _doneCommand;
            }
        }

        public string InstructorSearchDescription
        {
            get
            {
                return AppRes.FilterSelectionViewModel.AlsoTeach;
            }
        }

        /// <summary>
        /// Builds a flat list sorted by name instead of grouping into sections, and wires each
        /// row's click to this model's ItemClickedCommand; selectedParameters is not read here.
        /// </summary>
        public override List<MvxViewModel> CreateSource(IEnumerable<IFilterParameter> parameters, IEnumerable<IFilterParameter> selectedParameters, bool displayCount = true)
        {
            var result = new List<MvxViewModel>();
            result.AddRange(parameters.OrderBy(n => n.Name).Select(f => new FilterParameterViewModel(f, displayCount)));
            foreach (var item in result)
            {
                if (item is FilterParameterViewModel)
                {
                    ((FilterParameterViewModel)item).ItemClickedCommand = ItemClickedCommand;
                }  

            }

            return result;
        }

        public override string LeftButtonText
        {
            get
            {
                return AppRes.FilterSelectionViewModel.Skip;
            }
        }

        public FilterImage DoneImage
        {
            get { return FilterImage.Done; }
        }

        public FilterImage DoneDisabledImage
        {
            get { return FilterImage.DoneDisabled; }
        }
    }
}
