/*
 * Fragment version of the privacy policy screen, hosted inside a navigation root activity.
 * OnCreateView inflates the layout through the base class and sets the action bar title.
 * OnViewCreated then wires the WebView, progress bar and CustomWebViewClient and loads the view
 * model's URL. OnDestroyView empties and destroys that WebView, so a recreated view gets a new one
 * from its own OnViewCreated.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Adobe.Mobile;
using ALBEVAN.Common.Core.ViewModels.Settings;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.Views;

namespace ALBEVAN.Common.Droid
{
    [ViewModel(typeof(SettingsPrivacyPolicyWebViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    public class SettingsPrivacyPolicyWebView : ALBEVAN.Common.Droid.Views.BaseFragmentView
    {
        private WebView _webView;

        public SettingsPrivacyPolicyWebView() : base(Resource.Layout.PrivacyPolicyWebView)
        {
        }

        public SettingsPrivacyPolicyWebViewModel SettingsPrivacyPolicyWebViewModel
        {
            get { return (SettingsPrivacyPolicyWebViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The host activity is cast to BaseNavigationRootView, so hosting this fragment in any
            // other activity throws InvalidCastException here.
            ActionBarHelper.SetScheduleActionBarTitle(((BaseNavigationRootView)Activity).SupportActionBar, SettingsPrivacyPolicyWebViewModel.PricacyPolicyTitle, false, true);

            return view;
        }


        public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
        {
            _webView = view.FindViewById<WebView>(Resource.Id.privacyPolicyWebView);

            View progressBar = view.FindViewById(Resource.Id.progressBarWebView);
            progressBar.Visibility = ViewStates.Visible;  

            _webView.Settings.JavaScriptEnabled = true;

            // CustomWebViewClient hides the progress bar and shows the WebView once the page has
            // loaded.
            _webView.SetWebViewClient(new CustomWebViewClient(progressBar));

            _webView.LoadUrl(SettingsPrivacyPolicyWebViewModel.PrivacyPolicyUrl);
        }


        /// <summary>
        /// Runs each time the fragment's view is torn down, not only when the fragment itself is
        /// destroyed.
        /// </summary>
        public override void OnDestroyView()
        {
            _webView.LoadUrl(null);

            _webView.Destroy();

            base.OnDestroyView();
        }
    }
}
