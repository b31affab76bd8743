// Stand-in for Mono.Android (Android.App.Dialog): a window over an activity with its own content view.
// Show/Dismiss keep AndroidHost's list of open dialogs; the back key reaches the key listener, then cancels
// the dialog if it is cancelable.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Unlike Android, Show attaches no window: it only sets IsShowing and moves the dialog to the
    /// end of AndroidHost's list, and views are found only in the dialog's own content frame.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private readonly FrameLayout _contentParent;
        private bool _cancelable = true;
        private IDialogInterfaceOnKeyListener _onKeyListener;
        private IDialogInterfaceOnCancelListener _onCancelListener;
        private IDialogInterfaceOnDismissListener _onDismissListener;

        public Dialog(Context context)
        {
            Context = context;
            OwnerActivity = context as Activity;
            Window = new Window(context);
            _contentParent = new FrameLayout(context);
            _contentParent.Id = Activity.ContentId;
        }

        public event EventHandler CancelEvent;

        public Context Context { get; private set; }

        public Window Window { get; private set; }

        public Activity OwnerActivity { get; private set; }

        public bool IsShowing { get; private set; }

        public string Title { get; private set; }

        public void SetOwnerActivity(Activity activity)
        {
            OwnerActivity = activity;
        }

        /// <summary>
        /// Android returns whether the window supports the feature; this stub requests nothing and
        /// always returns true.
        /// </summary>
        public bool RequestWindowFeature(int featureId)
        {
            return true;
        }

        public virtual void SetTitle(string title)
        {
            Title = title;
        }

        public virtual void SetContentView(View view)
        {
            _contentParent.RemoveAllViews();
            _contentParent.AddView(view);
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null));
        }

        public View FindViewById(int id)
        {
            return _contentParent.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public void SetCancelable(bool flag)
        {
            _cancelable = flag;
        }

        public void SetOnKeyListener(IDialogInterfaceOnKeyListener onKeyListener)
        {
            _onKeyListener = onKeyListener;
        }

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener)
        {
            _onCancelListener = listener;
        }

        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
        {
            _onDismissListener = listener;
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            IsShowing = true;
            AndroidHost.DialogShown(this);
        }

        public void Hide()
        {
            IsShowing = false;
            AndroidHost.DialogHidden(this);
        }

        public virtual void Dismiss()
        {
            var wasShowing = IsShowing;
            Hide();
            if (wasShowing)
            {
                if (_onDismissListener != null)
                {
                    _onDismissListener.OnDismiss(this);
                }
            }
        }

        public virtual void Cancel()
        {
            if (CancelEvent != null)
            {
                CancelEvent(this, EventArgs.Empty);
            }
            if (_onCancelListener != null)
            {
                _onCancelListener.OnCancel(this);
            }
            Dismiss();
        }

        public virtual void OnBackPressed()
        {
            if (_cancelable)
            {
                Cancel();
            }
        }

        /// <summary>The back key as the dialog's window gets it: the key listener first, then OnBackPressed.</summary>
        internal void DispatchBack()
        {
            if (_onKeyListener != null && _onKeyListener.OnKey(this, Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back)))
            {
                return;
            }
            OnBackPressed();
        }
    }
}
