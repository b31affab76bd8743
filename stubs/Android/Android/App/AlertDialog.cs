// Stand-in for Mono.Android (Android.App.AlertDialog): a dialog built by its Builder as real views the device can
// tap: the title (android:id/title), the message (android:id/message), a list (android:id/list) of the adapter's rows
// and the buttons android:id/button1 (positive), button2 (negative) and button3 (neutral).
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Builder only stores settings. Create makes the dialog and fills in the title, message and
    /// list, which start hidden. It then appends the negative button and then the positive one as
    /// Button views below them in the same vertical layout. A button calls its handler, if any,
    /// with which -2 or -1, then dismisses; a list row calls the listener with its position, then
    /// dismisses.
    /// </summary>
    public class AlertDialog : Dialog
    {
        internal const int TitleId = 0x01020016;
        internal const int MessageId = 0x0102000b;
        internal const int ButtonPositiveId = 0x01020019;
        internal const int ButtonNegativeId = 0x0102001a;
        internal const int ButtonNeutralId = 0x0102001b;

        private readonly TextView _title;
        private readonly TextView _message;
        private readonly ListView _list;

        protected AlertDialog(Context context)
            : base(context)
        {
            var layout = new LinearLayout(context);
            layout.Orientation = Orientation.Vertical;
            _title = new TextView(context);
            _title.Id = TitleId;
            _title.Visibility = ViewStates.Gone;
            _message = new TextView(context);
            _message.Id = MessageId;
            _message.Visibility = ViewStates.Gone;
            _list = new ListView(context);
            _list.Id = Android.Resource.Id.List;
            _list.Visibility = ViewStates.Gone;
            layout.AddView(_title);
            layout.AddView(_message);
            layout.AddView(_list);
            SetContentView(layout);
        }

        public override void SetTitle(string title)
        {
            base.SetTitle(title);
            _title.Text = title;
            _title.Visibility = title == null ? ViewStates.Gone : ViewStates.Visible;
        }

        public void SetMessage(string message)
        {
            _message.Text = message;
            _message.Visibility = message == null ? ViewStates.Gone : ViewStates.Visible;
        }

        private void SetAdapter(IListAdapter adapter, Action<int> onClick)
        {
            _list.Adapter = adapter;
            _list.Visibility = ViewStates.Visible;
            _list.ItemClick += (sender, e) =>
            {
                onClick(e.Position);
                Dismiss();
            };
        }

        private void AddButton(int id, int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context);
            button.Id = id;
            button.Text = text;
            button.Click += (sender, e) =>
            {
                if (handler != null)
                {
                    handler(this, new DialogClickEventArgs(which));
                }
                Dismiss();
            };
            ((ViewGroup)_title.Parent).AddView(button);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _title;
            private string _message;
            private bool _cancelable = true;
            private IListAdapter _adapter;
            private Action<IDialogInterface, int> _onItemClick;
            private string _positiveText;
            private EventHandler<DialogClickEventArgs> _positiveHandler;
            private string _negativeText;
            private EventHandler<DialogClickEventArgs> _negativeHandler;

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _positiveText = text;
                _positiveHandler = handler;
                return this;
            }

            public Builder SetAdapter(IListAdapter adapter, IDialogInterfaceOnClickListener listener)
            {
                _adapter = adapter;
                _onItemClick = (dialog, which) => listener.OnClick(dialog, which);
                return this;
            }

            public Builder SetAdapter(IListAdapter adapter, EventHandler<DialogClickEventArgs> handler)
            {
                _adapter = adapter;
                _onItemClick = (dialog, which) => handler(dialog, new DialogClickEventArgs(which));
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context);
                if (_title != null)
                {
                    dialog.SetTitle(_title);
                }
                if (_message != null)
                {
                    dialog.SetMessage(_message);
                }
                if (_adapter != null)
                {
                    var onItemClick = _onItemClick;
                    dialog.SetAdapter(_adapter, which => onItemClick(dialog, which));
                }
                if (_negativeText != null)
                {
                    dialog.AddButton(ButtonNegativeId, -2, _negativeText, _negativeHandler);
                }
                if (_positiveText != null)
                {
                    dialog.AddButton(ButtonPositiveId, -1, _positiveText, _positiveHandler);
                }
                dialog.SetCancelable(_cancelable);
                return dialog;
            }
        }
    }
}
