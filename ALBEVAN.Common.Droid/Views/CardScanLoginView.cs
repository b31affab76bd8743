/*
 * Activity that scans a card barcode with an embedded barcode picker and hands each result to
 * CardScanLoginViewModel for checking. The view model drives scanning through ScanStatusChanged,
 * which the activity subscribes to in OnStart and drops in OnStop, so events reach it only while
 * it is visible. The first OnStart asks the view model to start a scan; after a scan the picker
 * stays stopped until the view model signals a new start. The activity is also the overlay's
 * listener for cancel, manual search and scan results.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Events;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;
using Evsanix;
using Evsanix.Interfaces;

namespace ALBEVAN.Common.Droid.Views
{
    /// <summary>
    /// View for Scanning the barcode.
    /// </summary>
    [ViewModel(typeof (CardScanLoginViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, Theme = "@style/SlideMenuGroupFitnessTheme")]
    public class CardScanLoginView : MvxActionBarActivity, ITorsaNexListener
    {
        #region "Variables"
        /// <summary>
        /// Created in OnCreate; every later lifecycle method and callback assumes it exists.
        /// </summary>
        private TorsaNexAutoAdjustingBarcodePicker _barcodePicker;
        /// <summary>
        /// Cleared after the first OnStart so coming back to the activity does not start a scan by
        /// itself.
        /// </summary>
        private bool _firstStart = true;
        #endregion

        #region "Properties"

        public CardScanLoginViewModel CardScanLoginViewModel
        {
            get { return (CardScanLoginViewModel) ViewModel; }
        }

        #endregion

        public CardScanLoginView()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CardScanLoginView);

            _barcodePicker = new TorsaNexAutoAdjustingBarcodePicker(this, AppRes.Strings.EvsanixApiKey,0);
            _barcodePicker.SoundEffectsEnabled = false;

            // Camera Overlay
            _barcodePicker.OverlayView.AddListener(this);
            _barcodePicker.OverlayView.SetLogoOffsets(0, 500, 0, 0);
            var overlay = _barcodePicker.OverlayView;
            // Search bar, tool bar, title bar and viewfinder are all hidden, leaving only the
            // camera preview.
            overlay.ShowSearchBar(false);
            overlay.ShowToolBar(false);
            overlay.ShowTitleBar(false);
            overlay.DrawViewfinder(false);

            var barcodeFrame = FindViewById<FrameLayout>(Resource.Id.barcode_frame);
            // The frame is emptied first so it holds just this one picker.
            barcodeFrame.RemoveAllViews();
            barcodeFrame.AddView(_barcodePicker);

            // IntouchRewards gets a text title in the action bar; every other app type gets the
            // logo image.
            if(AppRes.AppType == ApplicationType.IntouchRewards)
                ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel,AppRes.CardScanLoginViewModel.Title, true, false);
            else
                ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel,AppRes.Images.ActionBarLogo, true, true);


        }

        #region Events

        /// <summary>
        /// Start Scan event (called from view model)
        /// </summary>
        private void CardScanLoginViewModelOnScanStatusChanged(object sender, ScanStatusEventArgs eventArgs)
        {
            // A start resets the action bar title, clearing any earlier error title, and starts
            // the picker only if it is not already scanning.
            if (eventArgs.ScanStarted)
            {
                var title = SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.actionbar_label);
                title.Text = AppRes.CardScanLoginViewModel.Title;

                if(!_barcodePicker.IsScanning)
                    _barcodePicker.StartScanning();
            }
            else
            {
                if (_barcodePicker.IsScanning)
                {
                    _barcodePicker.StopScanning();
                }
            }
        }

        public void DidCancel()
        {
            System.Console.WriteLine("Cancel was pressed.");
            // Closes the activity; with NoHistory it is not kept in the back stack.
            Finish();
        }

        // the handler for the search

        /// <summary>
        /// User typed the barcode manually.
        /// </summary>
        /// <param name="p0">P0.</param>
        public void DidManualSearch(string p0)
        {
            // Only writes to the console; a typed barcode is not checked.
            System.Console.WriteLine("Search was used.");
        }

        /// <summary>
        /// The DidScanBarcode handler.
        /// </summary>
        /// <param name="barcode">Barcode.string value.</param>
        /// <param name="symbology">Symbology.</param>
        public async void DidScanBarcode(string barcode, string symbology)
        {
            // Stopped first so no further barcodes arrive while the asynchronous check runs.
            _barcodePicker.StopScanning();

            // Check saved member
            var validBarCode = await CardScanLoginViewModel.CheckBarcode(barcode, symbology);


            // On an invalid code the error title is shown and the picker stays stopped; scanning
            // resumes only when a ScanStarted event arrives.
            if (!validBarCode)
            {
                var title = SupportActionBar.CustomView.FindViewById<TextView>(Resource.Id.actionbar_label);
                title.Text = AppRes.CardScanLoginViewModel.ErrorTitle;

                return;
            }
            CardScanLoginViewModel.BarCodeVerified();
        }

        #endregion

        #region MvvmCross

        protected override void OnStop()
        {
            // The picker is stopped before the handler is removed, so scanning does not continue
            // while the activity is hidden.
            if(_barcodePicker.IsScanning)
                _barcodePicker.StopScanning();

            CardScanLoginViewModel.ScanStatusChanged -= CardScanLoginViewModelOnScanStatusChanged;
            base.OnStop();
        }

        protected override void OnStart()
        {
            // Subscribed before StartScan so any ScanStatusChanged that StartScan raises is
            // handled here.
            CardScanLoginViewModel.ScanStatusChanged += CardScanLoginViewModelOnScanStatusChanged;

            if (_firstStart)
            {
                // Start Scanning when the view is displayed
                CardScanLoginViewModel.StartScan();
                _firstStart = false;
            }

            base.OnStart();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Analytics
            ((BaseViewModel)ViewModel).TrackScreenView(GetType().Name);
        }


        #endregion
    }
}
