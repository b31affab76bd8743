/*
 * Portrait-only activity for the legal consent screen, bound to AcquireLegalConsentViewModel.
 * After loading its layout it lets the user expand and collapse the licence text by tapping its
 * header row, swapping the divider and the plus or minus icon to match, and then sets up the
 * action bar with the screen title.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
    [ViewModel(typeof(AcquireLegalConsentViewModel))]
    [Activity(Label = "Legal Consent",
                            ScreenOrientation = ScreenOrientation.Portrait,
                            Theme = "@style/SlideMenuGroupFitnessTheme")]
    public class AcquireLegalConsentView : MvxActionBarActivity
    {

        public AcquireLegalConsentView()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.AcquireLegalConsentView);

            RelativeLayout licenseAgreementContainer = FindViewById<RelativeLayout>(Resource.Id.view_license_agreement);
            ScrollView licenseAgreement = FindViewById<ScrollView>(Resource.Id.scroll_view_license);
            View licenseDivider = FindViewById<View>(Resource.Id.scroll_view_license_divider);
            ImageView imageLicenseAgreement = FindViewById<ImageView>(Resource.Id.plus_button);

            // The toggle keys off the current visibility, so the starting state comes from the
            // layout; any state other than Invisible, including Gone, is treated as shown and
            // collapses.
            licenseAgreementContainer.Click += (a, b) =>
            {
                if (licenseAgreement.Visibility == ViewStates.Invisible)
                {
                    licenseAgreement.Visibility = ViewStates.Visible;
                    // The divider is removed from layout while the licence is expanded.
                    licenseDivider.Visibility = ViewStates.Gone;
                    imageLicenseAgreement.SetImageDrawable(AppResHelper.GetDrawable(AppRes.Images.Minus));    
                }
                else
                {
                    // Invisible rather than Gone hides the scroll view but keeps its space in the
                    // layout.
                    licenseAgreement.Visibility = ViewStates.Invisible;
                    licenseDivider.Visibility = ViewStates.Visible;
                    imageLicenseAgreement.SetImageDrawable(AppResHelper.GetDrawable(AppRes.Images.Plus));
                }
            };

            ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel, AppRes.AcquireLegalConsentViewModel.Title, false, false);
        }
    }
}
