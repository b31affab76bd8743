/*
 * Shows a club's information screen, titles the action bar from the view model and opens a map for
 * the club when its location row is tapped. The tap handler is attached in OnCreateView and
 * detached in OnDestroyView. Each tap is tracked through the DataManager before the map intent
 * starts.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Core.ViewModels;
using Core = ALBEVAN.Common.Core;
using ALBEVAN.Common.Droid.UI;
using Android.Net;
using Android.Content;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Services;
using Cirrious.CrossCore;
using System.Globalization;

namespace ALBEVAN.Common.Droid.Views
{
    [Activity(Theme = "@style/Theme.AppCompat.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    [ViewModel(typeof(ClubInformationViewModel))]
    public class ClubInformationView : BaseFragmentView
    {
        private DataManager _dataManager;

        public ClubInformationView()
            : base(Resource.Layout.ClubInformationView)
        {
            // Uses the DataManager registered with Mvx when there is one, and otherwise builds one
            // from AppSettings.
            if (!Mvx.TryResolve<DataManager>(out _dataManager))
            {
                _dataManager = AppSettings.CreateDataManager();
            }
        }
        
       	private ClubInformationViewModel ClubInformationViewModel
		{
			get
			{
                return (ClubInformationViewModel)this.ViewModel;
            }
        }
        
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The host activity must be a BaseNavigationRootView or the cast throws.
            ActionBarHelper.SetScheduleActionBarTitle(((BaseNavigationRootView)Activity).SupportActionBar, ClubInformationViewModel.Title, false, false);

            var location = view.FindViewById<LinearLayout>(Resource.Id.location_layout);
            location.Click += LocationLayoutOnClick;

            return view;
        }

        public override void OnDestroyView()
        {
            // Removes the handler added in OnCreateView.
            var location = this.View.FindViewById<LinearLayout>(Resource.Id.location_layout);
            location.Click -= LocationLayoutOnClick;
            base.OnDestroyView();
        }

        private void LocationLayoutOnClick(object sender, System.EventArgs eventArgs)
        {      
            _dataManager.TrackState(AnalyticsCategory.Map.Display(), string.Empty, string.Format("Search club {0} location in map", ClubInformationViewModel.ClubBrandName));

            // The invariant culture keeps a dot decimal separator, so latitude 51.5 and longitude
            // -0.1 become loc:51.5,-0.1 and not a string with extra commas.
            var intent = new Intent(
                   Intent.ActionView,
                   Uri.Parse(string.Format(CultureInfo.InvariantCulture, "http://maps.google.com/maps?q=loc:{0},{1}", ClubInformationViewModel.Latitude, ClubInformationViewModel.Longitude)));
            this.StartActivity(intent);
        }
    }
}
