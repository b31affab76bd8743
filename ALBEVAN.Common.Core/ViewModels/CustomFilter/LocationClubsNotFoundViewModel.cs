/*
 * View model for the screen shown when no clubs are found for a location. It exposes translated
 * texts, an image enum and a platform-dependent icon name. Its single command opens the location
 * filter selection. Before doing so it sets a static flag that disables that screen's view-all
 * button.
 */
using System.Windows.Input;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Core.ViewModels.CustomFilter
{
    public class LocationClubsNotFoundViewModel
        : BaseSecondaryNavigationViewModel
    {
        public LocationClubsNotFoundViewModel()
        {
        }

        //---- Commands -------------------------------------------------------

        protected CMvxCommand _viewAllClubsCommand;
        [JsonIgnore]
        public ICommand ViewAllClubsCommand
        {
            get
            {
                // The flag is static, so the value is shared by every instance. It is set before
                // Push, so it is already false when the location filter screen comes up.
                _viewAllClubsCommand = _viewAllClubsCommand ?? new CMvxCommand(() =>
                    {
                        LocationFilterSelectionViewModel.IsViewAllLocationsButtonEnabled = false;
                        Push<LocationFilterSelectionViewModel>();
                    }, CanExecuteCommand);

                return _viewAllClubsCommand;
            }
        }

        //---- Translations ---------------------------------------------------

        public string ViewAllClubs
        {
            get { return AppRes.FilterSelectionViewModel.ViewAllClubs; }
        }

        public string ThereAreNoClubs
        {
            get { return AppRes.FilterSelectionViewModel.ThereAreNoClubs; }
        }

        /// <summary>
        /// Views resolve this value with GetFullPath, which for ViewClubs yields
        /// "Images/icon-view-class.png".
        /// </summary>
        public FilterImage ViewClubsImage
        {
            get { return FilterImage.ViewClubs; }
        }

        public string IconView
        {
            get
            {
                // Android gets a resource name directly and iOS gets a path built from the
                // DetailsImage value. Any other platform gets an empty string.
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    return AppRes.Images.IconView;
                }
                else if (AppRes.Platform == PlatformType.iOS)
                {
                    return DetailsImage.ViewSchedule.GetFullPath();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
