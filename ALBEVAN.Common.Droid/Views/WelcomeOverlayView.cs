/*
 * An activity with a translucent, title-less theme; as soon as its view model is set, it shows a
 * WelcomeOverlayDialogFragment with the help layout.
 */
using Android.App;
using Android.Content.PM;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;
using Android.Support.V4.App;

namespace ALBEVAN.Common.Droid.Views
{
	[ViewModel(typeof (WelcomeOverlayViewModel))]
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
	public class WelcomeOverlayView : BaseDialogView
	{
		public WelcomeOverlayView()
		{
		}

		public WelcomeOverlayViewModel WelcomeOverlayViewModel { get { return (WelcomeOverlayViewModel)ViewModel; } }

		/// <summary>
		/// The same tag is passed to Show below, so the dialog can be found in the fragment manager
		/// under this name.
		/// </summary>
		protected override string _nameDialogTagName
		{
			get { return "WelcomeOverlayViewModel"; }
		}

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();

			var vm = (WelcomeOverlayViewModel)ViewModel;

			// The dialog gets this view model and the help layout, and is shown through the
			// activity's support fragment manager.
			WelcomeOverlayDialogFragment helpFragment = new WelcomeOverlayDialogFragment(vm,
				Resource.Layout.Dialog_WelcomeOverlayHelp);
			helpFragment.Show(SupportFragmentManager, _nameDialogTagName);
		}
	}
}
