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
            var dialog = (NoInternetDialogViewModel)ViewModel;
            CommonDialogFragment mf = new CommonDialogFragment(dialog, Resource.Layout.Dialog_Notification);
            mf.Show(SupportFragmentManager, _nameDialogTagName);
        }
    }
}
