/*
 * Hosts a dialog view model in an untitled Android dialog that is inflated with data binding from
 * a layout id. The id survives recreation through the saved-state bundle. The back key runs the
 * view model's left button command instead of dismissing the dialog.
 */
using Cirrious.MvvmCross.ViewModels;
using Android.OS;
using Android.Views;
using Android.Content;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using ALBEVAN.Common.Core.ViewModels.Dialogs;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace ALBEVAN.Common.Droid.Views 
{
    public class CommonDialogFragment : MvxDialogFragment, IDialogInterfaceOnKeyListener
    {
        private const string RESOURCE_ID = "ResourceId";
        private int _resourceId;

        /// <summary>
        /// This empty constructor lets the framework recreate the fragment; _resourceId then comes
        /// from the saved bundle in OnCreateDialog.
        /// </summary>
        public CommonDialogFragment()
        {
        }

        public CommonDialogFragment(BaseDialogNavigationViewModel viewModel, int resourceId)
        {
            this.ViewModel = viewModel;
            Cancelable = true;
            _resourceId = resourceId;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedState)
        {
            EnsureBindingContextSet(savedState);
            if (savedState != null)
            {
                // Keeps the current value when the bundle has no entry under the key.
                _resourceId = savedState.GetInt(RESOURCE_ID, _resourceId);
            }

            var dialog = new Android.App.Dialog(Activity);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);

            var view = this.BindingInflate(_resourceId, null);
            dialog.SetContentView(view);
            // Made non-cancelable so the back key and outside taps do not dismiss the dialog;
            // OnKey handles back instead.
            this.Cancelable = false;

            dialog.SetOnKeyListener(this);

            return dialog;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt(RESOURCE_ID, _resourceId);
        }

        public override void OnResume()
        {
            // A transparent window background lets the bound layout draw its own shape without the
            // default dialog frame.
            Dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            base.OnResume();
        }

        public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
        {
            // Only the key-up of back runs the command, so one press executes it once. Returning
            // false leaves the event unconsumed.
            if (keyCode == Keycode.Back && e.Action == KeyEventActions.Up)
            {
                ((BaseDialogViewModel)ViewModel).LeftButtonCommand.Execute(null);
            }

            return false;
        }
    }
}
