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
            var dialog = (QuitConfirmationDialogViewModel)ViewModel;
            CommonDialogFragment mf = new CommonDialogFragment(dialog, Resource.Layout.Dialog_Notification);
            mf.Show(SupportFragmentManager, _nameDialogTagName);
        }
    }
}
