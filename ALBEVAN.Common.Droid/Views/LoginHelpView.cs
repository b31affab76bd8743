/*
 * Activity that shows login help. On creation it loads its layout and sets up the login-style
 * action bar with the help title. On each resume it asks the view model to check the connection
 * and records a screen view under the runtime class name.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views {
    [ViewModel(typeof(LoginHelpViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SlideMenuGroupFitnessTheme")]
    public class LoginHelpView : MvxActionBarActivity {
        public LoginHelpView()
            : base() {
        }

        public LoginHelpViewModel LoginHelpViewModel {
            get { return (LoginHelpViewModel)ViewModel; }
        }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.LoginHelpView);

            ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel, AppRes.LoginHelpViewModel.LoginHelp, true, false);

        }

        protected override void OnResume() {
            base.OnResume();
            ((BaseViewModel)ViewModel).CheckConnection();
            ((BaseViewModel)ViewModel).TrackScreenView(GetType().Name);
        }
    }
}
