// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.Target): the base of Android target bindings, and
// the default ones the setup registers: TextView "Text" (both ways for edit fields), View "Click" (a command, with
// CanExecute shown as Enabled) and CompoundButton "Checked" (both ways).
using System;
using System.Windows.Input;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Bindings.Target;

namespace Cirrious.MvvmCross.Binding.Droid.Target
{
    public abstract class MvxAndroidTargetBinding : MvxConvertingTargetBinding
    {
        protected MvxAndroidTargetBinding(object target)
            : base(target)
        {
        }
    }

    public class MvxTextViewTextTargetBinding : MvxAndroidTargetBinding
    {
        private bool _subscribed;

        public MvxTextViewTextTargetBinding(TextView target)
            : base(target)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return Target is EditText ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay; }
        }

        public override void SubscribeToEvents()
        {
            var textView = Target as TextView;
            if (textView == null)
            {
                return;
            }
            textView.AfterTextChanged += OnAfterTextChanged;
            _subscribed = true;
        }

        protected override bool ShouldSkipSetValueForViewSpecificReasons(object target, object value)
        {
            return ((TextView)target).Text == (string)value;
        }

        protected override void SetValueImpl(object target, object value)
        {
            ((TextView)target).Text = (string)value;
        }

        private void OnAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            var textView = Target as TextView;
            if (textView != null)
            {
                FireValueChanged(textView.Text);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed)
            {
                var textView = Target as TextView;
                if (textView != null)
                {
                    textView.AfterTextChanged -= OnAfterTextChanged;
                }
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }

    public class MvxCompoundButtonCheckedTargetBinding : MvxAndroidTargetBinding
    {
        private bool _subscribed;

        public MvxCompoundButtonCheckedTargetBinding(CompoundButton target)
            : base(target)
        {
        }

        public override Type TargetType
        {
            get { return typeof(bool); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        public override void SubscribeToEvents()
        {
            var button = Target as CompoundButton;
            if (button == null)
            {
                return;
            }
            button.CheckedChange += OnCheckedChange;
            _subscribed = true;
        }

        protected override void SetValueImpl(object target, object value)
        {
            ((CompoundButton)target).Checked = (bool)value;
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            FireValueChanged(e.IsChecked);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed)
            {
                var button = Target as CompoundButton;
                if (button != null)
                {
                    button.CheckedChange -= OnCheckedChange;
                }
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }

    public class MvxViewClickBinding : MvxAndroidTargetBinding
    {
        private ICommand _command;

        public MvxViewClickBinding(View view)
            : base(view)
        {
            view.Click += ViewOnClick;
        }

        public override Type TargetType
        {
            get { return typeof(ICommand); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            if (_command != null)
            {
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            }
            _command = value as ICommand;
            if (_command != null)
            {
                _command.CanExecuteChanged += OnCanExecuteChanged;
            }
            RefreshEnabledState();
        }

        private void ViewOnClick(object sender, EventArgs args)
        {
            if (_command != null && _command.CanExecute(null))
            {
                _command.Execute(null);
            }
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            RefreshEnabledState();
        }

        private void RefreshEnabledState()
        {
            var view = Target as View;
            if (view != null)
            {
                view.Enabled = _command != null && _command.CanExecute(null);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var view = Target as View;
                if (view != null)
                {
                    view.Click -= ViewOnClick;
                }
                if (_command != null)
                {
                    _command.CanExecuteChanged -= OnCanExecuteChanged;
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
