/*
 * Translucent host activity for the quit confirmation dialog. When the view model is set, it is
 * passed to a CommonDialogFragment using the notification layout, which is shown under this view's
 * tag name.
 */
using Android.App;
using Android.Content.PM;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.Views {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    [ViewModel(typeof(QuitConfirmationDialogViewModel))]
    public class QuitConfirmationDialogView: BaseDialogView {
        public QuitConfirmationDialogView()
            : base() {
        }

        protected override string _nameDialogTagName {
            get { return "QuitConfirmationDialogViewModel"; }
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();
            var viewModel = (QuitConfirmationDialogViewModel)ViewModel;
            CommonDialogFragment dialogFragment = new CommonDialogFragment(viewModel, Resource.Layout.Dialog_Notification);
            dialogFragment.Show(SupportFragmentManager, _nameDialogTagName);
        }
    }
}
