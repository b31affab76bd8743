/*
 * Confirmation activity shown after a card scan: it draws the member number from its view model as
 * a barcode on a white background and sets up the action bar with the confirmation title.
 * NoHistory keeps it out of the back stack once the user leaves it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Droid.Utilities;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views
{
    /// <summary>
    /// View shown after scanning the card.
    /// </summary>
    [ViewModel(typeof(CardScanConfirmationViewModel))]
    [Activity(Label = "Confirmation",
        ScreenOrientation = ScreenOrientation.Portrait,
        Theme = "@style/SlideMenuGroupFitnessTheme", NoHistory = true)]
    public class CardScanConfirmationView : MvxActionBarActivity
    {
        #region "Properties"
        /// <summary>
        /// Typed access to ViewModel; the cast fails if another view model type is bound.
        /// </summary>
        public CardScanConfirmationViewModel CardScanConfirmationViewModel
        {
            get
            {
                return (CardScanConfirmationViewModel)ViewModel;
            }
        }
        #endregion

        public CardScanConfirmationView()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CardScanConfirmationView);

            var barcodeImage = FindViewById<ImageView>(Resource.Id.barcode_image);

            // Runs after SetContentView so barcode_image exists in the loaded layout.
            barcodeImage.SetImageBitmap(BarcodeGenerator.Generate(CardScanConfirmationViewModel.MemberNumber, AppRes.Colors.WhiteBackground));

            ActionBarHelper.InitLoginActionBar(SupportActionBar, ViewModel, AppRes.CardScanConfirmationViewModel.ConfirmationTitle, false, false);
        }
    }
}
