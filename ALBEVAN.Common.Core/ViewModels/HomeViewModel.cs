/*
 * Backs the home screen. It loads the user's saved searches into Source, and exposes commands that
 * open search, schedule and membership-card screens by replacing the current view model. It also
 * runs a step-by-step welcome overlay. The overlay step and the hide flag are read from the
 * current user when the screen is built and written back after each step. Source drives the item
 * borders, the background image choice and the overlay position, so Source is always replaced by
 * assignment and never changed in place.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using Cirrious.CrossCore;
using System.Linq;
using Newtonsoft.Json;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.ViewModels.Interfaces;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class HomeViewModel : BaseMenueNavigationViewModel, INavigationBarBackgroundImageLogo
    {
        #region Constructor

        /// <summary>
        /// Source starts with one default entry so the list is not empty before loading.
        /// GetWelcomeOverlayState must run before PopulateDataAsync, because PopulateDataAsync
        /// reads IsShowWelcomeOverlay. The backing flag is still false at that point, so the
        /// setter's clearing branch cannot fire here.
        /// </summary>
        public HomeViewModel()
        {
            _source = new List<SearchElementViewModel>
            {
                new SearchElementViewModel()
            };
            GetWelcomeOverlayState();

            PopulateDataAsync();
        }

        /// <summary>
        /// This is async void and is not awaited by the constructor, so Source changes some time
        /// after construction. Callers get no task to wait on.
        /// </summary>
        public async void PopulateDataAsync()
        {
            var searchResult = await _dataManager.GetSavedSearches();

            var list = new List<SearchElementViewModel>(searchResult.Select(x => new SearchElementViewModel(x, new WeakReference(this))));

            // The placeholder entry stays only while the overlay is showing and no saved searches
            // exist. In every other case the loaded list replaces it, even when that list is
            // empty.
            if (!IsShowWelcomeOverlay || list.Any())
            {
                Source = list;
            }
        }

        #endregion // Constructor

        #region Properties

        private List<SearchElementViewModel> _source;
        public List<SearchElementViewModel> Source
        {
            get
            {
                return _source;
            }
            // Borders are recomputed before any notification, so bound views never see stale
            // border flags. BackgroundImage and SecondWelcomeOverlayY depend on the item count, so
            // they are re-raised with Source. The value must not be null, because
            // UpdateEnabledBorders reads Count.
            set
            {
				_source = value;
				UpdateEnabledBorders();
                RaisePropertyChanged(() => Source);
                RaisePropertyChanged(() => BackgroundImage);
                RaisePropertyChanged(() => SecondWelcomeOverlayY);
            }
        }

        #region PropertyChanged EditClassSchedules

        private CMvxCommand<SearchElementViewModel> _editClassSchedulesCommand;
        [JsonIgnore]
        public ICommand EditClassSchedulesCommand
        {
            get
            {
                // Built on first access and cached. The selected entry's model becomes the static
                // current search, which the schedule results screen then opens with.
                _editClassSchedulesCommand = _editClassSchedulesCommand ?? new CMvxCommand<SearchElementViewModel>((model) =>
                    {
                        FilterOptions.CurrentSearch = new FilterOptions(model.Model);
                        Replace<ScheduleResultsViewModel>();
                    }, CanExecuteMvxCommand<SearchElementViewModel>());

                return _editClassSchedulesCommand;
            }
        }

        public string SavedClassSchedules
        {
            get
            {
                return AppRes.HomeViewModelResources.SavedClassSchedules;
            }
        }

        public string EditClassSchedulesImage
        {
            get
            {
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    return AppRes.Images.EditImage;
                }

                if (AppRes.Platform == PlatformType.iOS)
                {
                    return HomeImageExtension.GetFullPath(HomeImage.Edit);
                }

                return string.Empty;
            }
        }

        #endregion // PropertyChanged EditClassSchedules

        #endregion // Properties

        /// <summary>
        /// A new filtered list is assigned rather than removing in place, so the Source setter runs
        /// and borders and images refresh. For example, deleting id 7 from entries with ids 3, 7
        /// and 9 leaves ids 3 and 9, and the entry with id 3 regains its bottom border check.
        /// </summary>
        public void DeleteSavedSearch(int searchId)
        {
            _dataManager.DeleteSavedSearch(searchId);
            var newItems = _source.Where(c => c.Model.SearchId != searchId).ToList();
            Source = newItems;
        }

        #region PropertyChanged FindAClass

        private CMvxCommand _findAClassCommand;
        [JsonIgnore]
        public ICommand FindAClassCommand
        {
            get
            {
                _findAClassCommand = _findAClassCommand ?? new CMvxCommand(async () =>
                {
                    // Without a successful network status, the command does nothing at all.
                    if (InternetStatus == NetworkStatus.Success)
                    {
                        var defaultFilters = await _dataManager.GetDefaultFilterOptionsAsync();

                        FilterOptions.CurrentSearch = defaultFilters;

                        // The default options are marked dirty after being set as the current
                        // search, before the filter screen is shown.
                        FilterOptions.IsDirty = true;

                        Replace<CustomFilterViewModel>();
                    }
                 }, CanExecuteCommand);

                return _findAClassCommand;
            }
        }

        public string FindAClass
        {
            get
            {
                return AppRes.HomeViewModelResources.FindAClass;
            }
        }

        public string FindAClassImage
        {
            get
            {
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    return AppRes.Images.Add;
                }

                if (AppRes.Platform == PlatformType.iOS)
                {
                    return HomeImageExtension.GetFullPath(HomeImage.Find);
                }

                return string.Empty;
            }
        }

        #endregion // PropertyChanged FindAClass

        #region PropertyChanged BackgroundImage

        /// <summary>
        /// The Yoga app type ignores the count. Otherwise the image follows Source.Count: 0 or 1
        /// gives the first filter background, 2 to 4 give the matching numbered one, and 5 or more
        /// give an empty string. A null Source is treated like one item.
        /// </summary>
        public string BackgroundImage
        {
            get
            {
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    if (AppRes.AppType == ApplicationType.Yoga)
                    {
                        return AppRes.Images.YogaHomeBackground;
                    }

                    if (Source == null)
                    {
                        return AppRes.Images.BgFilter_1;
                    }

                    switch (Source.Count)
                    {
                        case 0:
                        case 1:
                            return AppRes.Images.BgFilter_1;
                        case 2:
                            return AppRes.Images.BgFilter_2;
                        case 3:
                            return AppRes.Images.BgFilter_3;
                        case 4:
                            return AppRes.Images.BgFilter_4;
                        default:
                            return string.Empty;
                    }
                }

                if (AppRes.Platform == PlatformType.iOS)
                {
                    if (AppRes.AppType == ApplicationType.Yoga)
                    {
                        return HomeImage.SavedClass.GetFullPath();
                    }

                    if (Source == null)
                    {
                        return HomeImage.SavedClass1.GetFullPath();
                    }

                    switch (Source.Count)
                    {
                        case 0:
                        case 1:
                            return HomeImage.SavedClass1.GetFullPath();
                        case 2:
                            return HomeImage.SavedClass2.GetFullPath();
                        case 3:
                            return HomeImage.SavedClass3.GetFullPath();
                        case 4:
                            return HomeImage.SavedClass4.GetFullPath();
                        default:
                            return string.Empty;
                    }
                }

                return string.Empty;
            }
        }

        #endregion // PropertyChanged BackgroundImage

        #region PropertyChanged MembershipCard

        private CMvxCommand _membershipCardCommand;
        [JsonIgnore]
        public ICommand MembershipCardCommand
        {
            get
            {
                _membershipCardCommand = _membershipCardCommand ?? new CMvxCommand(() =>
                    Replace<MembershipCardViewModel>(),
                    CanExecuteCommand);

                return _membershipCardCommand;
            }
        }

        public string MembershipCard
        {
            get
            {
                return AppRes.HomeViewModelResources.MembershipCard;
            }
        }

        public string MembershipCardImage
        {
            get
            {
                if (AppRes.Platform == PlatformType.Anroid)
                {
                    return AppRes.Images.IconErrorRed;
                }

                if (AppRes.Platform == PlatformType.iOS)
                {
                    return HomeImageExtension.GetFullPath(HomeImage.MembershipCard);
                }

                return string.Empty;
            }
        }

        #endregion // PropertyChanged MembershipCard

        #region Welcome Overlay

        private bool _isShowWelcomeOverlay;
        /// <summary>
        /// Setting this does not raise a property-changed notification.
        /// </summary>
        public bool IsShowWelcomeOverlay
        {
            get
            {
                return _isShowWelcomeOverlay;
            }
            set
            {
                // Only a true-to-false change can clear the list. If exactly one entry has a null
                // Model, Source becomes an empty list, which drops the placeholder added by the
                // constructor.
                if (_isShowWelcomeOverlay && !value)
                {
                    if (_source.Count(r => r.Model == null) == 1)
                    {
                        Source = new List<SearchElementViewModel>();
                    }
                }

                _isShowWelcomeOverlay = value;
            }
        }

        /// <summary>
        /// Holds the welcome step number. 0 to 3 are the steps handled by ShowWelcomeOverlay, and
        /// any other value hides every overlay.
        /// </summary>
        private int _currentWelcomeOverlayState;

        private bool _firstWelcomeOverlayEnable;
        public bool FirstWelcomeOverlayEnable
        {
            get
            {
                return _firstWelcomeOverlayEnable;
            }
            set
            {
                _firstWelcomeOverlayEnable = value;
                RaisePropertyChanged(() => FirstWelcomeOverlayEnable);
            }
        }

        private bool _secondWelcomeOverlayEnable;
        public bool SecondWelcomeOverlayEnable
        {
            get
            {
                return _secondWelcomeOverlayEnable;
            }
            set
            {
                _secondWelcomeOverlayEnable = value;
                RaisePropertyChanged(() => SecondWelcomeOverlayEnable);
            }
        }

        private bool _thirdWelcomeOverlayEnable;
        public bool ThirdWelcomeOverlayEnable
        {
            get
            {
                return _thirdWelcomeOverlayEnable;
            }
            set
            {
                _thirdWelcomeOverlayEnable = value;
                RaisePropertyChanged(() => ThirdWelcomeOverlayEnable);
            }
        }

        /// <summary>
        /// Gives 180 when Source has entries and 126 when it is null or empty. It is re-raised from
        /// the Source setter.
        /// </summary>
        public float SecondWelcomeOverlayY
        {
            get
            {
                return Source != null && Source.Count > 0 ? 180 : 126;
            }
        }

        #region Methods

        /// <summary>
        /// The stored hide flag is inverted into IsShowWelcomeOverlay, and the saved step is
        /// restored so the overlay resumes where the user left it.
        /// </summary>
        private void GetWelcomeOverlayState()
        {
            MemberModel user = _dataManager.GetCurrentUser();
            IsShowWelcomeOverlay = !user.IsHideWelcomeOverlay;
            _currentWelcomeOverlayState = user.WelcomeOverlayState;
        }

        /// <summary>
        /// Saves the current show flag together with the step number.
        /// </summary>
        private void SaveWelcomeOverlayState()
        {
            _dataManager.UpdateWelcomeSettingsForCurrentUser(IsShowWelcomeOverlay, _currentWelcomeOverlayState);
        }

        /// <summary>
        /// Each step turns off the previous overlay and turns on the next one. For example, step 1
        /// hides the first and shows the second. Step 3 hides the third and ends the overlay, and
        /// any other step hides all three.
        /// </summary>
        public void ShowWelcomeOverlay()
        {
            switch (_currentWelcomeOverlayState)
            {
                case 0:
                    FirstWelcomeOverlayEnable = true;
                    break;
                case 1:
                    FirstWelcomeOverlayEnable = false;
                    SecondWelcomeOverlayEnable = true;
                    break;
                case 2:
                    SecondWelcomeOverlayEnable = false;
                    ThirdWelcomeOverlayEnable = true;
                    break;
                case 3:
                    ThirdWelcomeOverlayEnable = false;
                    IsShowWelcomeOverlay = false;
                    break;
                default:
                    FirstWelcomeOverlayEnable = false;
                    SecondWelcomeOverlayEnable = false;
                    ThirdWelcomeOverlayEnable = false;
                    break;
            }
        }

        /// <summary>
        /// Android shows the overlay as a separate pushed screen and immediately stores it as
        /// hidden, keeping the step number. The local IsShowWelcomeOverlay flag is left as it is.
        /// </summary>
        public void ShowWelcomeOverlayAndroid()
        {
            if (IsShowWelcomeOverlay && AppRes.Platform == PlatformType.Anroid)
            {
                Push<WelcomeOverlayViewModel>();
                _dataManager.UpdateWelcomeSettingsForCurrentUser(false, _currentWelcomeOverlayState);
            }
        }

        /// <summary>
        /// Every item except the last gets a bottom border. For three items the flags are true,
        /// true, false. An empty list leaves the loop with nothing to do.
        /// </summary>
        private void UpdateEnabledBorders()
        {
            for (var i = 0; i < Source.Count; i++)
            {
                var isHideBottomBorder = i == Source.Count - 1;
                Source[i].IsEnabledBottomBorder = !isHideBottomBorder;
            }
        }

        #endregion // Methods

        #region Commands

        private CMvxCommand _showWelcomeOverlayCommand;
        [JsonIgnore]
        public ICommand ShowWelcomeOverlayCommand
        {
            get
            {
                _showWelcomeOverlayCommand = _showWelcomeOverlayCommand ?? new CMvxCommand(() =>
                       {
                           // The step is advanced before ShowWelcomeOverlay runs, so a tap in step
                           // 0 displays step 1. The value saved afterwards is false once step 3
                           // has ended the overlay.
                           _currentWelcomeOverlayState++;

                           ShowWelcomeOverlay();
                           SaveWelcomeOverlayState();
                       }, CanExecuteCommand);

                return _showWelcomeOverlayCommand;
            }
        }

        private CMvxCommand _closeWelcomeOverlayCommand;
        [JsonIgnore]
        public ICommand CloseWelcomeOverlayCommand
        {
            get
            {
                _closeWelcomeOverlayCommand = _closeWelcomeOverlayCommand ?? new CMvxCommand(() =>
                        {
                            // Clearing the flag first lets the setter drop the placeholder entry.
                            // Step 4 then falls into the branch that hides all three overlays, and
                            // that closed state is persisted.
                            IsShowWelcomeOverlay = false;
                            _currentWelcomeOverlayState = 4;

                            ShowWelcomeOverlay();
                            SaveWelcomeOverlayState();
                        }, CanExecuteCommand);

                return _closeWelcomeOverlayCommand;
            }
        }

        #endregion // Commands

        #endregion // Welcome Overlay
    }
}
