/*
 * Shows the location confirmation fragment. Each time its view is created, it records whether the
 * network location provider is enabled and sets the action bar to the logo.
 */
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

using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
	/// <summary>
	/// Because NoHistory is set, BaseNavigationRootView's Push command adds this screen without a
	/// back stack entry.
	/// </summary>
	[ViewModel(typeof(LocationConfirmationViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light", NoHistory = true)]	
	public class LocationConfirmationView : BaseFragmentView
	{
		public LocationConfirmationView()
			: base(Resource.Layout.LocationConfirmationView)
		{

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// The location manager comes from the application context, so this check works without
			// relying on the hosting activity.
			var locationManager = (LocationManager) Android.App.Application.Context.GetSystemService(Context.LocationService);
			// Only the network provider is checked. The result goes into a static property on
			// NoLocationsDialogViewModel, where it stays visible to code outside this fragment
			// until the next view creation overwrites it.
			NoLocationsDialogViewModel.IsLocationsEnabled = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);

			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.Images.ActionBarLogo, true, true);

			return view;
		}
	}
}
