// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Bindings.MvxFullBinding): one binding between a source
// property path of the data context and a target binding of a view, through an optional value converter, in the
// direction(s) of its mode. Values reach the view on the UI thread.
using System;
using System.Globalization;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Bindings.Source;
using Cirrious.MvvmCross.Binding.Bindings.Target;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;

namespace Cirrious.MvvmCross.Binding.Bindings
{
    public class MvxFullBinding : MvxBinding, IMvxUpdateableBinding
    {
        private readonly MvxBindingDescription _description;
        private readonly IMvxTargetBinding _targetBinding;
        private readonly IMvxValueConverter _converter;
        private readonly MvxBindingMode _mode;
        private MvxPropertyPathSource _source;
        private object _dataContext;

        public MvxFullBinding(object target, MvxBindingDescription description, object dataContext)
        {
            _description = description;
            IMvxTargetBindingFactoryRegistry factories;
            if (!Mvx.TryResolve(out factories))
            {
                factories = new MvxTargetBindingFactoryRegistry();
            }
            _targetBinding = factories.CreateBinding(target, description.TargetName);
            if (_targetBinding == null)
            {
                Trace("MvxBind: no target binding for {0} on {1}", description.TargetName, target.GetType().Name);
                return;
            }
            IMvxValueConverterLookup converters;
            if (description.Converter != null && Mvx.TryResolve(out converters))
            {
                _converter = converters.Find(description.Converter);
            }
            if (description.Converter != null && _converter == null)
            {
                Trace("MvxBind: value converter {0} not found", description.Converter);
            }
            _mode = description.Mode == MvxBindingMode.Default ? _targetBinding.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _targetBinding.SubscribeToEvents();
                _targetBinding.ValueChanged += OnTargetValueChanged;
            }
            DataContext = dataContext;
        }

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                if (_targetBinding == null)
                {
                    return;
                }
                _dataContext = value;
                if (_source != null)
                {
                    _source.Changed -= OnSourceChanged;
                    _source.Dispose();
                }
                _source = new MvxPropertyPathSource(value, _description.SourcePath);
                if (_mode != MvxBindingMode.OneTime)
                {
                    _source.Changed += OnSourceChanged;
                }
                if (_mode != MvxBindingMode.OneWayToSource)
                {
                    UpdateTargetFromSource();
                }
            }
        }

        private void OnSourceChanged(object sender, EventArgs e)
        {
            if (_mode == MvxBindingMode.OneWayToSource)
            {
                return;
            }
            if (Looper.MainLooper.IsCurrentThread)
            {
                UpdateTargetFromSource();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(UpdateTargetFromSource);
            }
        }

        private void UpdateTargetFromSource()
        {
            var source = _source;
            if (source == null)
            {
                return;
            }
            try
            {
                object value;
                if (!source.TryGetValue(out value))
                {
                    if (_description.FallbackValue == null)
                    {
                        return;
                    }
                    value = _description.FallbackValue;
                }
                else if (_converter != null)
                {
                    value = _converter.Convert(value, _targetBinding.TargetType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                }
                _targetBinding.SetValue(value);
            }
            catch (Exception exception)
            {
                Trace("MvxBind: problem setting {0} from {1}: {2}", _description.TargetName, _description.SourcePath, exception.Message);
            }
        }

        private void OnTargetValueChanged(object sender, MvxTargetChangedEventArgs e)
        {
            if (_source == null)
            {
                return;
            }
            try
            {
                var value = e.Value;
                if (_converter != null)
                {
                    value = _converter.ConvertBack(value, _source.SourceType, _description.ConverterParameter, CultureInfo.CurrentUICulture);
                }
                _source.SetValue(value);
            }
            catch (Exception exception)
            {
                Trace("MvxBind: problem setting {0} from {1}: {2}", _description.SourcePath, _description.TargetName, exception.Message);
            }
        }

        private static void Trace(string message, params object[] args)
        {
            IMvxTrace trace;
            if (Mvx.TryResolve(out trace))
            {
                trace.Trace(MvxTraceLevel.Warning, "MvxBind", message, args);
            }
            else
            {
                System.Diagnostics.Debug.WriteLine(message, args);
            }
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (_source != null)
                {
                    _source.Changed -= OnSourceChanged;
                    _source.Dispose();
                    _source = null;
                }
                if (_targetBinding != null)
                {
                    _targetBinding.ValueChanged -= OnTargetValueChanged;
                    _targetBinding.Dispose();
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
