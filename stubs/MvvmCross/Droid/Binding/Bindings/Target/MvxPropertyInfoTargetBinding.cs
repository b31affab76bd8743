// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Bindings.Target): a target binding that sets a public
// property of the view by reflection, and one that executes a bound command when an event of the view fires.
using System;
using System.Reflection;
using System.Windows.Input;

namespace Cirrious.MvvmCross.Binding.Bindings.Target
{
    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        private readonly PropertyInfo _targetPropertyInfo;

        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target)
        {
            _targetPropertyInfo = targetPropertyInfo;
        }

        public override Type TargetType
        {
            get { return _targetPropertyInfo.PropertyType; }
        }

        protected override void SetValueImpl(object target, object value)
        {
            _targetPropertyInfo.SetValue(target, value, null);
        }
    }

    public class MvxEventInfoTargetBinding : MvxTargetBinding
    {
        private readonly EventInfo _targetEventInfo;
        private readonly Delegate _handler;
        private ICommand _currentCommand;

        public MvxEventInfoTargetBinding(object target, EventInfo targetEventInfo)
            : base(target)
        {
            _targetEventInfo = targetEventInfo;
            _handler = Delegate.CreateDelegate(targetEventInfo.EventHandlerType, this, typeof(MvxEventInfoTargetBinding).GetMethod("HandleEvent", BindingFlags.NonPublic | BindingFlags.Instance));
            _targetEventInfo.AddEventHandler(target, _handler);
        }

        public override Type TargetType
        {
            get { return typeof(ICommand); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.OneWay; }
        }

        public override void SetValue(object value)
        {
            _currentCommand = value as ICommand;
        }

        private void HandleEvent(object sender, EventArgs args)
        {
            if (_currentCommand != null && _currentCommand.CanExecute(null))
            {
                _currentCommand.Execute(null);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var target = Target;
                if (target != null)
                {
                    _targetEventInfo.RemoveEventHandler(target, _handler);
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
