/*
 * Screen for choosing clubs as location filters, either from every club with each Section mapped
 * through AppSettings.States, or from clubs near the device's current position. The static
 * IsViewAllLocationsButtonEnabled flag picks the mode. The two mode commands set it, record the
 * choice with the DataManager and call PopulateDataAsync again, which fetches all clubs, updates
 * the connectivity status and rebuilds Source. DoneCommand writes the selection into
 * FilterOptions.CurrentSearch, marks the filter dirty and closes the screen. StopLocationService
 * stops the watcher of this instance's LocationService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class LocationFilterSelectionViewModel : BaseFilterSelectionViewModel
    {
        #region Private 

        /// <summary>
        /// Each instance owns its own LocationService, used only by the nearby mode.
        /// </summary>
        private LocationService locationService = new LocationService();
        private CMvxCommand _viewAllLocationsCommand;
        private CMvxCommand _clubsNearYouCommand;
        protected CMvxCommand _viewAllClubsCommand;

        private bool _clubsNotFound;

        #endregion

		#region ViewModel

        public LocationFilterSelectionViewModel()
        {
            // Loading starts without being awaited, so Source is filled later and IsLoading stays
            // true until it finishes.
            PopulateDataAsync();
            DoneEnabled = false;
        }

        /// <summary>
        /// Static, so the chosen mode is shared by all instances and carries over to the next time
        /// this screen opens.
        /// </summary>
        static public bool IsViewAllLocationsButtonEnabled { get; set; }

        /// <summary>
        /// Overrides the base class's selection limit with three.
        /// </summary>
        protected override int MaxSelectedItems { get { return 3; } }

        public bool ClubsNotFound
        {
            get { return _clubsNotFound; }
            set
            {
                _clubsNotFound = value;
                RaisePropertyChanged(() => ClubsNotFound);
            }
        }

        protected override async Task PopulateDataAsync()
        {
            IsLoading = true;
            ClubsNotFound = false;
            var filterOptions = FilterOptions.CurrentSearch;
            var clubsResponce = await _dataManager.GetAllClubsAsync();
            await SetInternetStatus(clubsResponce.Status);
            var filteredLocations = new List<LocationFilterParameter>();

            if (IsViewAllLocationsButtonEnabled)
            {
                // On Android with locations disabled, a dialog is pushed and the list stays empty,
                // so Source is built from no clubs.
                if (!NoLocationsDialogViewModel.IsLocationsEnabled && AppRes.Platform == PlatformType.Anroid)
                {
                    this.Push<NoLocationsDialogViewModel>();
                }
                else
                {
                    ViewAllClubsButtonEnabled = true;
                    // A null location leaves the list empty and ClubsNotFound false, so the
                    // not-found view is not shown.
                    var location = await locationService.GetCurrentLocation();
                    if (location != null)
                    {
                        filteredLocations = filterOptions.GetFilteredLocations(clubsResponce.Result,
                            location.Latitude, location.Longitude);

                        foreach (var locationFilterParameter in filteredLocations)
                        {
                            // Nearby results have Section cleared, unlike the all-clubs branch,
                            // which maps Section through AppSettings.States.
                            locationFilterParameter.Section = null;
                        }

                        if (!filteredLocations.Any())
                        {
                            ClubsNotFound = true;
                            // Only Android pushes the not-found view here; other platforms get
                            // just the ClubsNotFound flag, or the view through PushNoClubsView.
                            if (AppRes.Platform == PlatformType.Anroid)
                            {
                                this.Push<LocationClubsNotFoundViewModel>();
                            }
                        }
                    }
                }
            }
            else
            {
                ViewAllClubsButtonEnabled = false;
                filteredLocations = filterOptions.GetFilteredLocations(clubsResponce.Result);
                foreach (var locationFilterParameter in filteredLocations)
                {
                    // Sections found as keys in AppSettings.States are replaced by their mapped
                    // value; others keep their original text.
                    if (AppSettings.States.ContainsKey(locationFilterParameter.Section))
                        locationFilterParameter.Section = AppSettings.States[locationFilterParameter.Section];
                }
            }

            // Source pairs the filtered clubs with the clubs already chosen in the current search.
            Source = CreateSource(filteredLocations, filterOptions.Clubs, false);
            IsLoading = false;
        }

        public void PushNoClubsView()
        {
            this.Push<LocationClubsNotFoundViewModel>();
        }

        [JsonIgnore]
        public override ICommand DoneCommand
        {
            get
            {
                _doneCommand = _doneCommand ?? new CMvxCommand(
                    () =>
                    {
                        var result = GetSelectedParameters().Cast<LocationFilterParameter>().ToList();
                        // In nearby mode the home club is kept when the current search already has
                        // it, the user did not select it, and it is not in the list at all.
                        // Example: home club 7 is in ClubIds, the nearby list lacks 7 and the
                        // selection lacks 7, so 7 is added. If 7 was listed and the user unticked
                        // it, it stays removed.
                        if (ViewAllClubsButtonEnabled)
                        {
                       		DBClub homeClub = _dataManager.GetCurrentClub();
                            
							if (homeClub != null && FilterOptions.CurrentSearch.ClubIds.Any(x => x == homeClub.ClubId) && result.All(x => x.Id != homeClub.ClubId))
                            {
                            	if (Source.Where(l => l is FilterParameterViewModel).All(x => ((FilterParameterViewModel) x).Id != homeClub.ClubId))
                                {
                                   
                                    result.Add(new LocationFilterParameter(homeClub));
                                }
                            }
                        }
                        FilterOptions.CurrentSearch.SetLocations(result);
                        FilterOptions.IsDirty = true;
                        Close();
                    }, CanExecuteCommand
                    );
                return _doneCommand;
            }
        }

        [JsonIgnore]
        public ICommand ViewAllLocationsCommand
        {
            get
            {
                // Switches to all-clubs mode, records that screen with the DataManager and reloads
                // without awaiting.
                _viewAllLocationsCommand = _viewAllLocationsCommand ?? new CMvxCommand(
                    () =>
                    {
                        DoneEnabled = false;
                        IsViewAllLocationsButtonEnabled = false;
                        _dataManager.RecentLocationFilterScreen(LocationScreen.ViewAllClubs);
                        PopulateDataAsync();
                    }, CanExecuteCommand);
                return _viewAllLocationsCommand;
            }
        }

        [JsonIgnore]
        public ICommand ClubsNearYouCommand
        {
            get
            {
                _clubsNearYouCommand = _clubsNearYouCommand ?? new CMvxCommand(
                    () =>
                    {
                        DoneEnabled = false;
                       
						// The flag is set before the approval check, so the nearby mode is already
						// chosen even when the confirmation screen is pushed instead of reloading.
						IsViewAllLocationsButtonEnabled = true;
                        if (_dataManager.IsUsingLocationApproved())
                        {
                            _dataManager.RecentLocationFilterScreen(LocationScreen.ViewClubsNearby);
                            PopulateDataAsync();
                        }
                        else
                            this.Push<LocationConfirmationViewModel>();
                    }, CanExecuteCommand);
                return _clubsNearYouCommand;
            }
        }

        #endregion


        public FilterImage DoneImage
        {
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

        public string ViewAllLocations
            {get { return AppRes.FilterSelectionViewModel.ViewAllLocations;}}

        public string ViewAllClubs
            {get{return AppRes.FilterSelectionViewModel.ViewAllClubs;}}

        /// <summary>
        /// The setter discards its value and only raises a change notification; the getter reads
        /// the static flag, so that flag must be set first.
        /// </summary>
        public bool ViewAllClubsButtonEnabled
        {
            get { return IsViewAllLocationsButtonEnabled; }
            set { RaisePropertyChanged(() => ViewAllClubsButtonEnabled); }
        }

        public void StopLocationService()
        {
            locationService.StopLocationWatcher();
        }

        #region AppResources

        public string ThereAreNoClubs
        {get { return AppRes.FilterSelectionViewModel.ThereAreNoClubs; }}

        public FilterImage ViewClubsImage
        {
            get
            {
                return FilterImage.ViewClubs;
            }
        }

        #endregion
    }
}
