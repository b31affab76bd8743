/*
 * Asks the user whether the app may use their location, and routes to the location filter
 * selection either way. OK and Don't Allow each set the static view-all flag and record a recent
 * location screen through _dataManager. Each then goes through Navigate, which stores the choice
 * in FilterOptions and pushes the next screen. Only OK stores the approval in the data manager,
 * and only OK disables both buttons. A separate method shows the dialog for missing location
 * access.
 */
using System.Windows.Input;
using Newtonsoft.Json;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Core.ViewModels.Interfaces;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class LocationConfirmationViewModel
        : BaseSecondaryNavigationViewModel, INavigationBarBackgroundImageLogo
    {
        /// <summary>
        /// Both buttons start enabled. Only OkCommand turns them off, and nothing in this class
        /// turns them back on.
        /// </summary>
        public LocationConfirmationViewModel()
        {
            RightButtonEnabled = true;
            LeftButtonEnabled = true;
        }

        //---- Private helpers ------------------------------------------------

        private void Navigate<T>(bool isApproved)
            where T : IMvxViewModel
        {
            // The choice is written to the shared FilterOptions before Push, so it is already in
            // place when the target screen is created.
            FilterOptions.IsLocationUsingApproved = isApproved;
            Push<T>();
        }

        //---- Command properties ---------------------------------------------

        protected CMvxCommand _okCommand;
        [JsonIgnore]
        public ICommand OkCommand
        {
            get
            {
                // Both buttons are disabled first, so after OK neither bound button stays enabled.
                // The approval and the ViewClubsNearby screen are then recorded, and navigation
                // runs with true.
                _okCommand = _okCommand ?? new CMvxCommand(() =>
                    {
                        RightButtonEnabled = false;
                        LeftButtonEnabled = false;
                        LocationFilterSelectionViewModel.IsViewAllLocationsButtonEnabled = true;

                        _dataManager.UsingLocationApproved(true);
                        _dataManager.RecentLocationFilterScreen(LocationScreen.ViewClubsNearby);
                        
                        Navigate<LocationFilterSelectionViewModel>(true);
                    }, CanExecuteCommand);

                return _okCommand;
            }
        }
        public string Ok
        {
            get { return Resources.AppRes.FilterSelectionViewModel.Ok; }
        }

        protected CMvxCommand _dontAllowCommand;
        [JsonIgnore]
        public ICommand DontAllowCommand
        {
            get
            {
                // Don't Allow leaves both buttons enabled and does not call UsingLocationApproved.
                // It records ViewAllClubs and navigates with false.
                _dontAllowCommand = _dontAllowCommand ?? new CMvxCommand(() =>
                    {
                        LocationFilterSelectionViewModel.IsViewAllLocationsButtonEnabled = false;
                        _dataManager.RecentLocationFilterScreen(LocationScreen.ViewAllClubs);
                        Navigate<LocationFilterSelectionViewModel>(false);
                    }, CanExecuteCommand);

                return _dontAllowCommand;
            }
        }

        //---- Other ----------------------------------------------------------

        public async void ShowNoAccessToLocationServicesDialog(bool inTwoButtons = true)
        {
            // The flag is passed as a string in an anonymous object, so true arrives as "True".
            // The method is async void, so callers cannot await the dialog, and the boolean result
            // is discarded.
            ShowViewModel<NoAccessToLocationServicesDialogViewModel>(new { inTwoButtons = inTwoButtons.ToString() });
            await BaseDialogViewModel.BooleanResultTask();
        }

        //---- Screen fields --------------------------------------------------

        public bool _leftButtonEnabled;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool LeftButtonEnabled
        {
            get { return _leftButtonEnabled; }
            set
            {
                _leftButtonEnabled = value;
                RaisePropertyChanged(() => LeftButtonEnabled);
            }
        }

        public bool _rightButtonEnabled;
        public bool RightButtonEnabled
        {
            get { return _rightButtonEnabled; }
            set
            {
                _rightButtonEnabled = value;
                RaisePropertyChanged(() => RightButtonEnabled);
            }
        }

        //---- Translations ---------------------------------------------------

        public string DontAllow
        {
            get { return Resources.AppRes.FilterSelectionViewModel.DontAllow; }
        }

        public string WeWouldLike
        {
            get { return Resources.AppRes.FilterSelectionViewModel.WeWouldLike; }
        }
    }
}
