/*
 * Shows the privacy policy in a full-screen WebView during login. The activity shows a progress
 * bar, points the WebView at the URL from its view model, and hands the bar to
 * CustomWebViewClient. The client hides the bar and reveals the WebView when a page finishes
 * loading. On destroy the WebView is emptied and destroyed before the base activity tears down.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Com.Adobe.Mobile;
using ALBEVAN.Common.Core.ViewModels.Login;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid
{
    /// <summary>
    /// WebView client that swaps the loading indicator for the page once loading ends; the settings
    /// screen reuses it as well.
    /// </summary>
    public class CustomWebViewClient : WebViewClient
    {
        private View _loadingIndicator;

        public CustomWebViewClient (View loadingIndicator)
        {
            _loadingIndicator = loadingIndicator;
        }

        /// <summary>
        /// Runs after every page load, including redirects, so repeated calls only set the same
        /// visibilities again.
        /// </summary>
        public override void OnPageFinished (WebView view, string url)
        {
            // Gone, not Invisible, so the indicator stops taking space in the layout.
            _loadingIndicator.Visibility = ViewStates.Gone;
            view.Visibility = ViewStates.Visible;
        }
    }

    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SlideMenuGroupFitnessTheme")]
    [ViewModel(typeof(LegalConsentPrivacyPolicyWebViewModel))]
    public class LegalConsentPrivacyPolicyWebView : MvxActionBarActivity
    {
        private WebView _webView;

        public ALBEVAN.Common.Core.ViewModels.Login.LegalConsentPrivacyPolicyWebViewModel LegalConsentPrivacyPolicyWebViewModel
        {
            get { return (LegalConsentPrivacyPolicyWebViewModel)ViewModel; }
        }
            
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.PrivacyPolicyWebView);
            ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel, LegalConsentPrivacyPolicyWebViewModel.PricacyPolicyTitle, true, false);

            _webView = FindViewById<WebView>(Resource.Id.privacyPolicyWebView);

            View progressBar = FindViewById(Resource.Id.progressBarWebView);
            progressBar.Visibility = ViewStates.Visible;       

            _webView.Settings.JavaScriptEnabled = true;

            // The client is attached before LoadUrl so that the first page-finished callback
            // reaches it and hides the progress bar.
            _webView.SetWebViewClient(new CustomWebViewClient(progressBar));

            _webView.LoadUrl(LegalConsentPrivacyPolicyWebViewModel.PrivacyPolicyUrl);
        }

        protected override void OnDestroy()
        {
            _webView.LoadUrl(null);

            // The WebView is destroyed before base.OnDestroy, while the activity that owns it
            // still exists.
            _webView.Destroy();

            base.OnDestroy();
        }
    }
}
