/*
 * Settings fragment with a collapsible license agreement. Once the view exists, a tap on the
 * license header toggles the scrollable license text and its divider in opposite directions. The
 * same tap swaps the header icon between plus and minus. The action bar title is then taken from
 * the view model.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.Views;

namespace ALBEVAN.Common.Droid
{
	[Activity (ScreenOrientation = ScreenOrientation.Portrait, Label = "Settings", Theme = "@style/Theme.AppCompat.Light")]
	[ViewModel (typeof(SettingsViewModel))]
	public class SettingsView : BaseFragmentView
	{
		public SettingsView () : base(Resource.Layout.SettingsView)
		{
		}

		public SettingsViewModel SettingsViewModel {
			get {
				return (SettingsViewModel)ViewModel;
			}
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			// These lookups use the fragment's View property rather than the view parameter; both
			// refer to the inflated root at this point.
			var viewLicenseAgreement = View.FindViewById<RelativeLayout> (Resource.Id.view_license_agreement);
			var licenseAgreement = View.FindViewById<ScrollView> (Resource.Id.scroll_view_license);
			var licenseDivider = View.FindViewById<View> (Resource.Id.scroll_view_license_divider);
			var imageLicenseAgreement = View.FindViewById<ImageView> (Resource.Id.plus_button);
			// Only Invisible counts as collapsed. Any other state, Visible or Gone, is treated as
			// expanded, so a tap from Gone leaves the text Invisible. Invisible keeps the text's
			// layout space, and the divider is shown only while the text is hidden.
			viewLicenseAgreement.Click += (sender, e) => {
				if (licenseAgreement.Visibility.Equals (ViewStates.Invisible)) {
					licenseAgreement.Visibility = ViewStates.Visible;
					licenseDivider.Visibility = ViewStates.Gone;
					imageLicenseAgreement.SetImageDrawable (AppResHelper.GetDrawable (AppRes.Images.Minus));
				} else {
					licenseAgreement.Visibility = ViewStates.Invisible;
					licenseDivider.Visibility = ViewStates.Visible;
					imageLicenseAgreement.SetImageDrawable (AppResHelper.GetDrawable (AppRes.Images.Plus));
				}
			};
			ActionBarHelper.SetScheduleActionBarTitle (((BaseNavigationRootView)Activity).SupportActionBar, SettingsViewModel.Title, false, false);
		}
	}
}
