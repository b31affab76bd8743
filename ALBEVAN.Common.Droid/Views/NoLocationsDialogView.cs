/*
 * Translucent activity that serves as a host for the no-locations dialog. When MvvmCross sets the
 * view model, it wraps the model in a CommonDialogFragment with the notification layout and shows
 * it under a fixed tag.
 */
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.Views;

namespace ALBEVAN.Common.Droid.Views
{
	[Android.App.ActivityAttribute (ScreenOrientation = ScreenOrientation.Portrait, Theme="@android:style/Theme.Translucent.NoTitleBar")]
	[ViewModel(typeof(NoLocationsDialogViewModel))]
	public class NoLocationsDialogView : BaseDialogView
	{
		public NoLocationsDialogView()
		{
		}

		/// <summary>
		/// Fixed fragment tag under which the dialog is shown.
		/// </summary>
		protected override string _nameDialogTagName 
		{
			get { return "NoLocationsDialogViewModel"; }
		}

		protected override void OnViewModelSet()
		{

			base.OnViewModelSet();
			var viewModel = (NoLocationsDialogViewModel)this.ViewModel;

			// The view model is passed straight to the fragment, which shows it with
			// Dialog_Notification as its layout.
			var dialogFragment = new CommonDialogFragment (viewModel, Resource.Layout.Dialog_Notification);
			dialogFragment.Show (this.SupportFragmentManager, _nameDialogTagName);

		}
	}
}
