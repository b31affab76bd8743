/*
 * Hosts the home screen fragment: it binds the view model's saved searches into a list, refreshes
 * that data whenever a schedule is saved, and records where key controls sit on screen. A global
 * layout listener is registered in OnViewCreated and removed in OnDestroyView. Each layout pass
 * stores the vertical screen positions of the saved-filters list, the create button and the
 * membership card button in static properties. The first pass that succeeds then asks the view
 * model to show the welcome overlay. The data manager's ScheduleSaved event is subscribed only
 * between OnStart and OnStop.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Adapters;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
	[ViewModel(typeof(HomeViewModel))]
	public class HomeView : BaseFragmentView, ViewTreeObserver.IOnGlobalLayoutListener
	{
		public static int SaveFilterCoord { get; set; }
		public static int CreateButtonCoord { get; set; }
		public static int MembershipCardCoord { get; set; }
		public HomeViewModel HomeViewModel { get { return (HomeViewModel)ViewModel; } }

		public HomeView()
			: base(Resource.Layout.HomeView)
		{
			// Uses the DataManager registered in the MvvmCross container if there is one;
			// otherwise the fragment creates its own through AppSettings.
			if (!Mvx.TryResolve(out _dataManager))
			{
				_dataManager = AppSettings.CreateDataManager();
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.Images.ActionBarLogo, true);
			if (AppRes.AppType == ApplicationType.GF)
			{
				// Only the GF application type changes the logo's scaling; other types keep the
				// scale type set in the layout.
				view.FindViewById<ImageView>(Resource.Id.gf_logo).SetScaleType(ImageView.ScaleType.CenterCrop);
			}

			var savedFilters = view.FindViewById<BindableLinearLayout>(Resource.Id.savedFilters);

			// The child fragment manager is handed to the list before ItemsSource is assigned, so
			// it is already in place when the items are bound.
			savedFilters.SetFragmentManager(ChildFragmentManager);

			savedFilters.ItemsSource = (ViewModel as HomeViewModel).Source;

			return view;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			BindableLinearLayout savedFilters = view.FindViewById<BindableLinearLayout>(Resource.Id.savedFilters);
			// The listener is called on every layout pass of the view tree, not once, so the
			// stored coordinates follow any later relayout.
			savedFilters.ViewTreeObserver.AddOnGlobalLayoutListener(this);
		}

		public override void OnDestroyView()
		{
			// Removes the listener added in OnViewCreated, so no layout callback reaches this
			// fragment after its view is torn down.
			View.FindViewById<BindableLinearLayout>(Resource.Id.savedFilters).ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
			base.OnDestroyView();
		}

		/// <summary>
		/// Set once per fragment instance, so the welcome overlay is requested at most once no
		/// matter how many layout passes follow.
		/// </summary>
		bool _overlayShowed;
		
		private DataManager _dataManager;

		public override void OnStart()
		{
			base.OnStart();
			// Subscribing here and unsubscribing in OnStop ties the handler to the started state,
			// and repeated start and stop cycles never attach it twice.
			_dataManager.ScheduleSaved += ScheduleSaved;
		}

		public override void OnStop()
		{
			base.OnStop();
			_dataManager.ScheduleSaved -= ScheduleSaved;
		}

		private void ScheduleSaved(DBSavedSearch newData)
		{
			// The returned task is not awaited; the reload runs in the background while the
			// handler returns.
			HomeViewModel.PopulateDataAsync();
		}

		public void OnGlobalLayout()
		{
			try
			{
				BindableLinearLayout savedFilters = View.FindViewById<BindableLinearLayout>(Resource.Id.savedFilters);
				RelativeLayoutX createButton = View.FindViewById<RelativeLayoutX>(Resource.Id.create_button);
				ButtonX membershipCard = View.FindViewById<ButtonX>(Resource.Id.btn_membership_card);

				// GetLocationOnScreen fills this array with [x, y]; it is reused for all three
				// views, and only index 1, the y coordinate, is kept each time.
				int[] locations = new int[2];

				savedFilters.GetLocationOnScreen(locations);
				SaveFilterCoord = locations[1];

				createButton.GetLocationOnScreen(locations);
				CreateButtonCoord = locations[1];

				membershipCard.GetLocationOnScreen(locations);
				MembershipCardCoord = locations[1];

				// The coordinates are stored before the overlay is requested, so the overlay sees
				// current positions. If a lookup throws first, this flag stays false and the next
				// layout pass tries again.
				if (!_overlayShowed)
				{ 
					((HomeViewModel)ViewModel).ShowWelcomeOverlayAndroid();
					_overlayShowed = true;
				}
			}
			catch (Exception)
			{			
			}
		}
	}
}
