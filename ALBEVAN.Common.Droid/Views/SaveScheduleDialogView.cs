/*
 * Translucent host activity for the save schedule dialog. When the view model is set, it is handed
 * to a CommonDialogFragment with the dedicated save-schedule layout rather than the notification
 * one, and shown under its tag name.
 */
using Android.App;
using Android.Content.PM;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.Views {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    [ViewModel(typeof(SaveScheduleDialogViewModel))]
    public class SaveScheduleDialogView : BaseDialogView {
        public SaveScheduleDialogView()
            : base() {
        }

        protected override string _nameDialogTagName {
            get { return "SaveScheduleDialogViewModel"; }
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();
            var viewModel = (SaveScheduleDialogViewModel)ViewModel;
            CommonDialogFragment dialogFragment = new CommonDialogFragment(viewModel, Resource.Layout.Dialog_SaveSchedule);
            dialogFragment.Show(SupportFragmentManager, _nameDialogTagName);
        }
    }
}
