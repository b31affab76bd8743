/*
 * Shows the membership card screen: after the view is created it draws a barcode of the member
 * number into an image and sets the action bar title. The barcode image gets a transparent
 * background and its container a gray one, both built from the app's colour resources.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Cirrious.MvvmCross.ViewModels;

using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Views;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;
using ALBEVAN.Common.Core.Droid.Utilities;

namespace ALBEVAN.Common.Droid
{
	[ViewModel(typeof (MembershipCardViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "Membership Card", Theme = "@style/Theme.AppCompat.Light")]	
	public class MembershipCardView : BaseFragmentView
	{
		public MembershipCardView()
			: base(Resource.Layout.CardScanConfirmationView)
		{			
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			ImageView barcodeImage = this.View.FindViewById<ImageView>(Resource.Id.barcode_image);
			// The barcode bitmap is generated from the view model's member number using the same
			// BackgroundGray colour that is later applied to the surrounding layout.
			barcodeImage.SetImageBitmap(BarcodeGenerator.Generate(((CardScanConfirmationViewModel)ViewModel).MemberNumber, AppRes.Colors.BackgroundGray));

			ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.HomeViewModelResources.MembershipCard);

			var barCodeImageView = view.FindViewById<ImageView>(Resource.Id.barcode_image);
			// A transparent background on the image lets the gray of the enclosing layout show
			// through around the barcode.
			barCodeImageView.Background = new ColorDrawable(new Color(AppRes.Colors.Transparent.Red, AppRes.Colors.Transparent.Green, AppRes.Colors.Transparent.Blue, AppRes.Colors.Transparent.Alpha));

			var layoutImageView = view.FindViewById<LinearLayout>(Resource.Id.layout);
			// Each colour is rebuilt channel by channel (red, green, blue, alpha) from the shared
			// AppRes colour values.
			layoutImageView.Background = new ColorDrawable(new Color(AppRes.Colors.BackgroundGray.Red, AppRes.Colors.BackgroundGray.Green, AppRes.Colors.BackgroundGray.Blue, AppRes.Colors.BackgroundGray.Alpha));
		}
	}
}
