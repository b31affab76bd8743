/*
 * Translucent host activity that shows the no-internet notification dialog. Once its view model is
 * set, it wraps the view model in a CommonDialogFragment with the notification layout and shows it
 * under its tag name.
 */
using Android.App;
using Android.Content.PM;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.Views {
    [ViewModel(typeof(NoInternetDialogViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    public class NoInternetDialogView: BaseDialogView {
        public NoInternetDialogView()
            : base() {
        }

        protected override string _nameDialogTagName {
            get { return "NoInternetDialogViewModel"; }
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();
            var viewModel = (NoInternetDialogViewModel)ViewModel;
            CommonDialogFragment dialogFragment = new CommonDialogFragment(viewModel, Resource.Layout.Dialog_Notification);
            dialogFragment.Show(SupportFragmentManager, _nameDialogTagName);
        }
    }
}
