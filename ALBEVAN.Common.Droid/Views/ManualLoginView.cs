/*
 * Activity for entering a login and password by hand. On creation it sets up the layout and the
 * login action bar, and it refreshes the view model on each start. On each resume it checks the
 * connection and records a screen view. A click handler on the login button, attached in OnStart
 * and removed in OnStop, only dismisses the soft keyboard.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views {
    /// <summary>
    /// With NoHistory set in the Activity attribute, Android does not keep this activity in the
    /// back stack after the user navigates away.
    /// </summary>
    [ViewModel(typeof(ManualLoginViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SlideMenuGroupFitnessTheme", NoHistory = true)]
    public class ManualLoginView: MvxActionBarActivity {
        public ManualLoginView()
            : base() {
        }

        ManualLoginViewModel ManualLoginViewModel {
            get { return (ManualLoginViewModel)ViewModel; }
        }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ManualLoginView);

            ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel, AppRes.ManualLoginViewModel.LoginText, true, false);
        }

        protected override void OnStart() {
            base.OnStart();
            ((BaseViewModel)ViewModel).UpdateView();
            Button loginButton = FindViewById<Button>(Resource.Id.ButtonLogin);
            // Paired with the removal in OnStop, so restarts do not stack extra handlers.
            loginButton.Click += LoginButtonOnClick;
        }

        protected override void OnResume() {
            base.OnResume();
            ((BaseViewModel)ViewModel).CheckConnection();
            ((BaseViewModel)ViewModel).TrackScreenView(GetType().Name);
        }

        protected override void OnStop() {
            Button loginButton = FindViewById<Button>(Resource.Id.ButtonLogin);
            loginButton.Click -= LoginButtonOnClick;
            base.OnStop();
        }

        void LoginButtonOnClick(object sender, EventArgs eventArgs) {
            var inputManager = (InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);

            EditText editTextLogin = FindViewById<EditText>(Resource.Id.EditTextLogin);
            // The keyboard is hidden with each field's window token in turn, so it closes
            // whichever field had focus.
            inputManager.HideSoftInputFromWindow(editTextLogin.WindowToken, HideSoftInputFlags.None);

            EditText editTextPassword = FindViewById<EditText>(Resource.Id.EditTextPassword);
            inputManager.HideSoftInputFromWindow(editTextPassword.WindowToken, HideSoftInputFlags.None);
        }
    }
}
