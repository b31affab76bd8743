// Stand-in for the Android support library (Android.Support.V4.App.DialogFragment): a fragment that shows its
// Dialog (made by OnCreateDialog) while it is started; dismissing the dialog removes the fragment.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        private bool _cancelable = true;
        private bool _dismissed;
        private bool _viewDestroyed;

        public DialogFragment()
        {
            ShowsDialog = true;
        }

        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            ShowsDialog = true;
        }

        public Dialog Dialog { get; private set; }

        public bool ShowsDialog { get; set; }

        public bool Cancelable
        {
            get { return _cancelable; }
            set
            {
                _cancelable = value;
                if (Dialog != null)
                {
                    Dialog.SetCancelable(value);
                }
            }
        }

        public void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            _dismissed = false;
            return transaction.Add(this, tag).Commit();
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // This builds a plain dialog; the support library also passes the fragment's theme.
            return new Dialog(Activity);
        }

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (!_viewDestroyed)
            {
                DismissInternal();
            }
        }

        internal override LayoutInflater GetLayoutInflaterInternal(Bundle savedInstanceState)
        {
            if (!ShowsDialog)
            {
                return base.GetLayoutInflaterInternal(savedInstanceState);
            }
            _viewDestroyed = false;
            Dialog = OnCreateDialog(savedInstanceState);
            return LayoutInflater.From(Dialog.Context);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            if (!ShowsDialog || Dialog == null)
            {
                return;
            }
            if (View != null)
            {
                // There is no parent check here; the support library throws IllegalStateException
                // when the view already sits in a container.
                Dialog.SetContentView(View);
            }
            Dialog.SetOwnerActivity(Activity);
            Dialog.SetCancelable(_cancelable);
            Dialog.SetOnCancelListener(this);
            Dialog.SetOnDismissListener(this);
        }

        public override void OnStart()
        {
            base.OnStart();
            if (Dialog != null)
            {
                _viewDestroyed = false;
                Dialog.Show();
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            if (Dialog != null)
            {
                Dialog.Hide();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (Dialog != null)
            {
                _viewDestroyed = true;
                Dialog.Dismiss();
                Dialog = null;
            }
        }

        private void DismissInternal()
        {
            if (_dismissed)
            {
                return;
            }
            _dismissed = true;
            if (Dialog != null)
            {
                Dialog.Dismiss();
            }
            if (FragmentManager != null && IsAdded)
            {
                // This always removes the fragment; after Show(transaction, tag) the support
                // library instead pops the back stack to the saved commit id.
                FragmentManager.BeginTransaction().Remove(this).Commit();
            }
        }
    }
}
