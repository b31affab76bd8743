/*
 * Location filter fragment built on FilterSelectionView. Creating the view binds the filter list
 * and puts the logo in the host's action bar. On resume it stores whether the network location
 * provider is enabled in a static flag on NoLocationsDialogViewModel. It then resumes the base,
 * checks connectivity, records a screen view and starts Adobe lifecycle collection. On stop it
 * asks the view model to stop its location service.
 */
using Android.Content.PM;
using Com.Adobe.Mobile;
using ALBEVAN.Common.Core;
using Android.Locations;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.OS;
using Android.Views;
using Android.App;
using Android.Support.V7.App;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.UI;

namespace ALBEVAN.Common.Droid.Views
{
	[Activity (ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
	[ViewModel (typeof(LocationFilterSelectionViewModel))]
	public class LocationFilterSelectionView : FilterSelectionView
	{
		public LocationFilterSelectionView () : base(Resource.Layout.LocationFilterSelectionView)
		{
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView (inflater, container, savedInstanceState);

            // The base class relies on ListView, so it is assigned from this fragment's own
            // layout.
            ListView = view.FindViewById<MvxListView>(Resource.Id.filter_listview);

			ActionBarHelper.SetScheduleActionBarTitle (((BaseNavigationRootView)Activity).SupportActionBar, AppRes.Images.ActionBarLogo, true, true);

		    return view;
		}

        /// <summary>
        /// The location service is stopped before the base fragment stops.
        /// </summary>
        public override void OnStop()
        {
            ((LocationFilterSelectionViewModel) ViewModel).StopLocationService();

            base.OnStop();
        }

	    public override void OnResume()
		{
			// The as cast yields null if the service is unavailable, and the next line would then
			// throw. Only the network provider is checked, not GPS.
			var locationManager = Android.App.Application.Context.GetSystemService (Android.Content.Context.LocationService) as LocationManager;
			// The static flag is updated before base.OnResume runs.
			NoLocationsDialogViewModel.IsLocationsEnabled = locationManager.IsProviderEnabled (LocationManager.NetworkProvider);

			base.OnResume ();
			((BaseViewModel)ViewModel).CheckConnection ();
			((BaseViewModel)ViewModel).TrackScreenView (GetType ().Name);
			Config.CollectLifecycleData ();
		}
    }
}
