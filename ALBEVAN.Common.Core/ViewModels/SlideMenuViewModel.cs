/*
 * Builds and maintains the slide-out navigation menu: one flat list of entries and section
 * headers, loaded asynchronously from saved searches and exposed both whole and as three sections,
 * one per header. The constructor starts CreateMenu, which awaits the data manager's saved
 * searches and passes them to GenerateMenu. GenerateMenu replaces Items in a single assignment, so
 * every section property is re-raised. Each entry has a lazily cached command that navigates with
 * Replace, and OpenFragmentCommand runs whichever entry the view passes in. AddSearch and
 * RemoveSearch later edit the same list in place, keeping saved searches grouped directly after
 * the first header.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Helpers;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Core.ViewModels.Feedback;
using ALBEVAN.Common.Core.ViewModels.Settings;
using ALBEVAN.Common.Core.ViewModels.SlideMenu;
using ALBEVAN.Common.Core.Resources;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using CirriousMvvmCross=Cirrious.MvvmCross;
using Newtonsoft.Json;

namespace ALBEVAN.Common.Core.ViewModels
{
	public class SlideMenuViewModel : BaseMenueNavigationViewModel
	{
		private ObservableCollection<BaseNavigationItemViewModel> _items;
		/// <summary>
		/// Index of the first saved-search entry: Home sits at 0 and the saved schedules header at
		/// 1.
		/// </summary>
		private readonly int _firstSavedFilterPosition=2;
		/// <summary>
		/// Index just past the saved-search entries, which is where Find a Class sits; with 3
		/// searches at indices 2 to 4 it is 5. AddSearch resets and advances it.
		/// </summary>
		private int _lastSavedSearchIndex;
		private CMvxCommand _viewHomeCommand;
		private ICommand _clubInformationCommand;
		private ICommand _viewSettingsCommand;
		private CMvxCommand _viewMembershipCardCommand;
		private CMvxCommand _findClassCommand;
		private ICommand _viewFeedbackCommand;
		private ICommand _signOutCommand;
		private CMvxCommand<BaseNavigationItemViewModel> _openFragmentCommand;

		public SlideMenuViewModel()
		{
			_items = new ObservableCollection<BaseNavigationItemViewModel>();
			UseNoInternetMessage = false;
            // CreateMenu is async void, so the constructor returns while Items is still empty; the
            // menu fills in when the setter fires after the saved searches load.
            CreateMenu();
		}

		public async void CreateMenu()
		{
			var savedSearches = await _dataManager.GetSavedSearches();
			GenerateMenu(savedSearches);

		}


		private void GenerateMenu(List<DBSavedSearch> savedSearches)
		{
			string Home = null;
		    string Create = null;
		    string Card = null;
		    string Info = null;
		    string Setting = null;
		    string Feedback = null;
		    string SignOut = null;

            // Android takes icons from the app resources and every other platform from DrawerImage
            // paths; only the icon source differs, the menu layout is the same.
            if (AppRes.Platform == PlatformType.Anroid)
			{
                Home = AppRes.Images.Home;
			    Create = AppRes.Images.CreateScheduler;
			    Card = AppRes.Images.MembershipCard;
			    Info = AppRes.Images.Info;
			    Setting = AppRes.Images.Settings;
			    Feedback = AppRes.Images.Feedback;
			    SignOut = AppRes.Images.Signout;
			}
			else
			{
                Home = DrawerImage.Home.GetFullPath();
			    Create = DrawerImage.Create.GetFullPath();
			    Card = DrawerImage.Card.GetFullPath();
			    Info = DrawerImage.Info.GetFullPath();
			    Setting = DrawerImage.Setting.GetFullPath();
			    Feedback = DrawerImage.Feedback.GetFullPath();
			    SignOut = DrawerImage.SignOut.GetFullPath();
			}


		    var items =
				new ObservableCollection<BaseNavigationItemViewModel>
				{
				    // Home
					new NavigationItemViewModel(AppRes.HomeViewModelResources.Home, ViewHomeCommand,Home),

					// Saved class schedule
					new NavigationHeaderViewModel(AppRes.HomeViewModelResources.SavedClassSchedules)
				};
			// Each saved search gets its own command bound to that search, and its SearchId as Id;
			// AddSearch and RemoveSearch find these entries by Id.
			for (int i = 0; i < savedSearches.Count; i++)
			{
				// Copied to a local so each lambda captures its own search rather than the shared
				// loop index.
				var model = savedSearches[i];
			    items.Add(new NavigationItemViewModel(savedSearches[i].SearchName,
			        new CMvxCommand(() => SelectSearch(model), CanExecuteCommand),
			        setAsCehck: true)
			    {
			        Id = savedSearches[i].SearchId
			    });
			}
			_lastSavedSearchIndex = _firstSavedFilterPosition + savedSearches.Count;
			items.Add(new NavigationItemViewModel(AppRes.HomeViewModelResources.FindAClass, FindClassCommand,Create));

			// Membership
        items.Add(new NavigationHeaderViewModel(AppRes.HomeViewModelResources.Membership));
        items.Add(new NavigationItemViewModel(AppRes.HomeViewModelResources.MembershipCard, ViewMembershipCardCommand,Card));
        items.Add(new NavigationItemViewModel(
            AppRes.HomeViewModelResources.MyClubInformation,
            ClubInformationCommand,
            Info,showBookmark:true));

			// More menu
			items.Add(new NavigationHeaderViewModel(AppRes.HomeViewModelResources.More));
			items.Add(new NavigationItemViewModel(AppRes.HomeViewModelResources.Settings, ViewSettingsCommand,Setting, setAsCehck: true));
			items.Add(new NavigationItemViewModel(AppRes.HomeViewModelResources.Feedback, ViewFeedbackCommand,Feedback, setAsCehck: true));
			items.Add(new NavigationItemViewModel(AppRes.HomeViewModelResources.SignOut, SignOutCommand, SignOut,
				setAsCehck: true));

			// Assigning through the setter, rather than changing _items, is what notifies bindings
			// of the whole list and of all three sections.
			Items = items;
		}

		public ObservableCollection<BaseNavigationItemViewModel> Items
		{
			get { return _items; }
			set
			{
				_items = value;
				RaisePropertyChanged(() => Items);
				RaisePropertyChanged(() => GroupFitnessSchedulesItems);
				RaisePropertyChanged(() => MembershipItems);
				RaisePropertyChanged(() => MoreItems);
			}
		}

		/// <summary>
		/// Returns the entries between header k and the next header. With 2 saved searches the list
		/// is Home(0), header(1), searches(2,3), Find a Class(4), header(5), Card(6), Info(7),
		/// header(8), then 9 to 11; k=0 gives current=1, next=5, so it takes 5-1-1=3 entries from
		/// index 2. Home, which comes before the first header, is in no section, and k outside 0 to
		/// 2 gives an empty result.
		/// </summary>
		private IEnumerable<BaseNavigationItemViewModel> GetItems(int k)
		{
			var result = new List<BaseNavigationItemViewModel>();

			if (k >= 0 && k < 3)
			{
				var headers = _items.Where(x => x is NavigationHeaderViewModel).ToList();
				int currentHeadereIndex = _items.IndexOf(headers[k]);
				// After the last header there is no next one, so 0 acts as a marker and up to 10
				// entries are taken, which covers the rest of the list.
				int nextHeaderIndex = headers.Count > k + 1
					? _items.IndexOf(headers[k + 1])
					: 0;

				result.AddRange(_items
					.Skip(currentHeadereIndex + 1)
					.Take(nextHeaderIndex == 0 ? 10 : nextHeaderIndex - currentHeadereIndex - 1));
			}

			return result;
		}

		public IEnumerable<BaseNavigationItemViewModel> GroupFitnessSchedulesItems
		{
			get { return GetItems(0); }
		}

		public IEnumerable<BaseNavigationItemViewModel> MembershipItems
		{
			get { return GetItems(1); }
		}

		public IEnumerable<BaseNavigationItemViewModel> MoreItems
		{
			get { return GetItems(2); }
		}

		public bool NoInternet
		{
			get { return InternetStatus != NetworkStatus.Success; }
		}


		/// <summary>
		/// Commands are built on first read and cached, so a binding always gets the same instance;
		/// each is gated by CanExecuteCommand.
		/// </summary>
		[JsonIgnore]
		public ICommand ViewHomeCommand
		{
			get
			{
				_viewHomeCommand = _viewHomeCommand ?? new CMvxCommand(() =>
				{
					Replace<HomeViewModel>();
				}, CanExecuteCommand);
				return _viewHomeCommand;
			}
		}

        [JsonIgnore]
        public ICommand ClubInformationCommand
        {
            get
            {
                _clubInformationCommand = _clubInformationCommand ?? new CMvxCommand(() =>
                {
                    var currenClub = _dataManager.GetCurrentClub();

                    // Without a current club the command does nothing and the user stays on the
                    // current screen.
                    if (currenClub != null)
                    {
                        Replace<ClubInformationViewModel>();
                    }
                }, CanExecuteCommand);
                return _clubInformationCommand;
            }
            
        }

		[JsonIgnore]
		public ICommand ViewSettingsCommand
		{
			get
			{
				_viewSettingsCommand = _viewSettingsCommand ?? new CMvxCommand(() =>
				{
					Replace<SettingsViewModel>();
				}, CanExecuteCommand);
				return _viewSettingsCommand;
			}

		}

		[JsonIgnore]
		public ICommand ViewMembershipCardCommand
		{
			get
			{
				_viewMembershipCardCommand = _viewMembershipCardCommand ?? new CMvxCommand(() =>
				{
					Replace<MembershipCardViewModel>();
				}, CanExecuteCommand);
				return _viewMembershipCardCommand;
			}
		}

		[JsonIgnore]
		public ICommand FindClassCommand
		{
			get
			{
				_findClassCommand = _findClassCommand ?? new CMvxCommand(async () =>
				{
					var filters = await _dataManager.GetDefaultFilterOptionsAsync();
					// The defaults are fetched first, but with no connection the command returns
					// before touching FilterOptions or navigating.
					if(NoInternet)
					    return;
					FilterOptions.CurrentSearch = filters;
					// Marked dirty here, unlike SelectSearch, which opens a saved search with
					// IsDirty false and goes straight to results.
					FilterOptions.IsDirty = true;
					Replace<CustomFilterViewModel>();
				}, CanExecuteCommand);
				return _findClassCommand;
			}
		}

		[JsonIgnore]
		public ICommand ViewFeedbackCommand
		{
			get
			{
				_viewFeedbackCommand = _viewFeedbackCommand ?? new CMvxCommand(async () =>
				{
					Replace<FeedbackWebViewModel>();
				}, CanExecuteCommand);
				return _viewFeedbackCommand;
			}
		}

		[JsonIgnore]
		public ICommand SignOutCommand
		{
			get
			{
				_signOutCommand = _signOutCommand ?? new CMvxCommand(async () =>
				{
					// Push awaits the confirmation dialog's result; only a true answer logs the
					// exit, ends the tracked session and pops to the root.
					var res = await Push<QuitConfirmationDialogViewModel>();
					if (res)
					{
						_dataManager.TrackState(AnalyticsCategory.Exit.Display(), string.Empty, string.Format("User logged off"));
						_dataManager.TrackSession(false);
						PopRoot();
					}
					
				}, CanExecuteCommand);
				return _signOutCommand;
			}
		}

		[JsonIgnore]
		public ICommand OpenFragmentCommand
		{
			get
			{
				_openFragmentCommand = (_openFragmentCommand != null) ? _openFragmentCommand : new CMvxCommand<BaseNavigationItemViewModel>(Show, CanExecuteMvxCommand<BaseNavigationItemViewModel>());
				return _openFragmentCommand;
			}
		}

		/// <summary>
		/// Headers passed in are ignored; entries run their own command with a null parameter.
		/// </summary>
		private void Show(BaseNavigationItemViewModel viewModel)
		{
			if (viewModel is NavigationItemViewModel)
			{
				((NavigationItemViewModel)viewModel).Command.Execute(null);
			}
		}


		private void SelectSearch(DBSavedSearch savedSearch)
		{
			FilterOptions.CurrentSearch = new FilterOptions(savedSearch);
			FilterOptions.IsDirty = false;
			Replace<ScheduleResultsViewModel>();
		}

		public void AddSearch(DBSavedSearch savedSearch)
		{
			InvokeOnMainThread(() =>
			{
				if (Items.Any())
				{
					int index = 0;
					// Saved-search entries are recognised by a nonzero Id, and the new one goes
					// right after the last of them: with searches at 2 and 3 it is inserted at 4,
					// ahead of Find a Class.
					if (Items.Any(x => x is NavigationItemViewModel && ((NavigationItemViewModel)x).Id != 0))
					{
						index = Items.IndexOf(Items.Last(x => x is NavigationItemViewModel && ((NavigationItemViewModel)x).Id != 0));
					}
					else
					{
						// With no saved searches left, index becomes 1, the header, so the insert
						// lands at 2, directly beneath it.
						_lastSavedSearchIndex = _firstSavedFilterPosition;
						index = _lastSavedSearchIndex - 1;
					}
					var navigationItem = new NavigationItemViewModel(savedSearch.SearchName,
						new CMvxCommand(() => SelectSearch(savedSearch), CanExecuteCommand),
						AppRes.Images.Empty, setAsCehck: true)
					{
						Id = savedSearch.SearchId
					};
					// An entry that the comparer matches to an existing one is not added again.
					if (!Items.Where(x => x is NavigationItemViewModel).Contains(navigationItem,
						new SearchEqualityComparer()))
					{
						Items.Insert(index + 1, navigationItem);
						// Only the saved schedules section is re-raised; the other sections are
						// recomputed from header positions, so the shift leaves their contents
						// unchanged.
						RaisePropertyChanged(() => Items);
						RaisePropertyChanged(() => GroupFitnessSchedulesItems);
						_lastSavedSearchIndex++;
					}
				}

			});

		}

		public void RemoveSearch(DBSavedSearch savedSearch)
		{
			// Matches on SearchId; a search with no matching entry leaves the menu untouched.
			var navigationItem = Items.FirstOrDefault(x => x is NavigationItemViewModel && ((NavigationItemViewModel)x).Id == savedSearch.SearchId);
			if (navigationItem != null)
			{
				Items.Remove(navigationItem);
				RaisePropertyChanged(() => Items);
				RaisePropertyChanged(() => GroupFitnessSchedulesItems);
			}
		}

		public void OnBackPressed()
		{
			// Back on the home screen closes the app through FullClose and PopRoot; from any other
			// screen it returns to home instead.
			if (_currentScreen == typeof (HomeViewModel))
			{
				AppSettings.FullClose = true;
				PopRoot();
			}
			else
			{
				Replace<HomeViewModel>();
			}
		}
	}
}
