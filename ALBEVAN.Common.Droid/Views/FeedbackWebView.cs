/*
 * Shows a feedback page in a WebView. The action bar is titled from the view model, and the page
 * at the view model's Url loads with JavaScript enabled while a progress view is shown. The
 * WebView is torn down when the fragment's view is destroyed.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Webkit;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.ViewModels.Feedback;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
    [Activity(Theme = "@style/Theme.AppCompat.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    [ViewModel(typeof(FeedbackWebViewModel))]
    public class FeedbackWebView : BaseFragmentView
    {
        /// <summary>
        /// Kept so OnDestroyView can stop and destroy the same WebView that OnViewCreated set up.
        /// </summary>
        private WebView _webView;
        public FeedbackWebView()
            : base(Resource.Layout.FeedbackWebView)
        {
        }

        public FeedbackWebViewModel FeedbackViewModel
        {
            get
            {
                return (FeedbackWebViewModel)this.ViewModel;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            ActionBarHelper.SetScheduleActionBarTitle(((BaseNavigationRootView)Activity).SupportActionBar, FeedbackViewModel.Title, false, false);
            return view;
        }

		
		
		public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            this._webView = view.FindViewById<WebView>(Resource.Id.webViewFeedback);
            var _progress = view.FindViewById(Resource.Id.progressBarWebView);
            // Made visible before loading starts; the progress view is then handed to
            // CustomWebViewClient.
            _progress.Visibility = ViewStates.Visible;

            this._webView.Settings.JavaScriptEnabled = true;
            this._webView.SetWebViewClient(new CustomWebViewClient(_progress));
            this._webView.LoadUrl(FeedbackViewModel.Url);
        }

		public override void OnDestroyView()
        {
            // Destroy releases the WebView's internal resources; the WebView must not be used
            // after this call.
            this._webView.LoadUrl(null);
            this._webView.Destroy();
            base.OnDestroyView();
        }        
    }
}
