/*
 * Translucent, portrait-only activity base for dialog screens. ChangePresentation starts the
 * activity type chosen for a view model, passing the navigation command and view model type as
 * Intent extras under the keys declared here, and the back key is redirected to the dialog view
 * model's left-button command.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using ALBEVAN.Common.Droid.Helpers;
using System;
using Android.App;
using Cirrious.MvvmCross.Droid.Fragging.Dialogs;

namespace ALBEVAN.Common.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    public class BaseDialogView : MvxFragmentActivity
    {
        #region "Variables"
        // Extra data when switch presentation
        protected const string COMMAND = "Command";
        /// <summary>
        /// Intent extra keys; whatever reads the intent has to use the same strings.
        /// </summary>
        protected const string VIEW_MODEL_TYPE = "ViewModelType";
        protected const string VIEW_MODEL_PARAMS = "ViewModelParams";
        protected const string MVX_LAUNCH_DATA = "MvxLaunchDataCustom";
        #endregion

        public BaseDialogView()
        {
        }

        #region "Virtual"

        /// <summary>
        /// Subclasses override this to supply a tag name; the base returns an empty string.
        /// </summary>
        protected virtual string _nameDialogTagName
        {
            get
            {
                return string.Empty;
            }
        }

        #endregion

        #region "MvvmCross"

        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);
		}

		#endregion


        #region "override"

        /// <summary>
        /// Change presentation of the application.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="command">Command.</param>
        /// <param name="viewModelType">View model type.</param>
        /// <param name="request">Request.</param>
        public static void ChangePresentation(Context context, BaseNavigationRootView.CommandType command, Type viewModelType = null, MvxViewModelRequest request = null)
        {
            // The activity class is resolved from the view model type, with BaseDialogView as the
            // type argument; viewModelType may be null.
            var viewType = NavigationViewPresenter.GetViewType<BaseDialogView>(viewModelType);

            var intent = new Intent(context, viewType);
            // The command is stored as its integer value, so the reader must cast it back to
            // CommandType.
            intent.PutExtra(COMMAND, (int)command);
            if (viewModelType != null)
            {
                // Assembly-qualified so the name can be turned back into a Type whatever assembly
                // it lives in; the extra is omitted when no type is given.
                intent.PutExtra(VIEW_MODEL_TYPE, viewModelType.AssemblyQualifiedName);
            }
            context.StartActivity(intent);
        }

        /// <summary>
        /// Base is not called, so back does not finish the activity here; the left-button command
        /// decides what happens. ViewModel must be a BaseDialogViewModel or the cast throws.
        /// </summary>
        public override void OnBackPressed()
        {
            ((BaseDialogViewModel)ViewModel).LeftButtonCommand.Execute(null);
        }

        #endregion
    }
}
