// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Bindings.Source): the source side of a binding, a
// property path ("Name", "Root.Child.Name", "." or empty for the data context itself) followed through
// INotifyPropertyChanged on every object along it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Cirrious.MvvmCross.Binding.Bindings.Source
{
    public class MvxPropertyPathSource : IDisposable
    {
        private readonly string[] _steps;
        private readonly List<KeyValuePair<INotifyPropertyChanged, string>> _subscribed = new List<KeyValuePair<INotifyPropertyChanged, string>>();
        private object _source;

        public MvxPropertyPathSource(object source, string path)
        {
            path = (path ?? string.Empty).Trim();
            // Splits only on dots, so a step such as Items[0] is looked up as a property with that
            // literal name and gives no value, whereas MvvmCross binding paths support indexers.
            _steps = path.Length == 0 || path == "." ? new string[0] : path.Split('.');
            _source = source;
            Subscribe();
        }

        /// <summary>Raised when any property along the path changes.</summary>
        public event EventHandler Changed;

        /// <summary>Reads the value at the end of the path; false when a step is null or has no such property.</summary>
        public bool TryGetValue(out object value)
        {
            value = _source;
            foreach (var step in _steps)
            {
                var property = value == null ? null : MvxTypeConversion.FindProperty(value.GetType(), step);
                if (property == null)
                {
                    value = null;
                    return false;
                }
                value = property.GetValue(value, null);
            }
            return _source != null;
        }

        /// <summary>Writes the value to the last property of the path (two-way bindings).</summary>
        public void SetValue(object value)
        {
            if (_steps.Length == 0)
            {
                return;
            }
            var owner = _source;
            for (var i = 0; i < _steps.Length - 1 && owner != null; i++)
            {
                var step = MvxTypeConversion.FindProperty(owner.GetType(), _steps[i]);
                owner = step == null ? null : step.GetValue(owner, null);
            }
            var property = owner == null ? null : MvxTypeConversion.FindProperty(owner.GetType(), _steps[_steps.Length - 1]);
            if (property == null || !property.CanWrite)
            {
                return;
            }
            property.SetValue(owner, MvxTypeConversion.MakeSafeValue(property.PropertyType, value), null);
        }

        public Type SourceType
        {
            get
            {
                object value;
                TryGetValue(out value);
                return value == null ? typeof(object) : value.GetType();
            }
        }

        public void Dispose()
        {
            Unsubscribe();
            _source = null;
        }

        private void Subscribe()
        {
            var current = _source;
            foreach (var step in _steps)
            {
                if (current == null)
                {
                    return;
                }
                var notifying = current as INotifyPropertyChanged;
                if (notifying != null)
                {
                    notifying.PropertyChanged += OnPropertyChanged;
                    _subscribed.Add(new KeyValuePair<INotifyPropertyChanged, string>(notifying, step));
                }
                var property = MvxTypeConversion.FindProperty(current.GetType(), step);
                current = property == null ? null : property.GetValue(current, null);
            }
        }

        private void Unsubscribe()
        {
            foreach (var pair in _subscribed)
            {
                pair.Key.PropertyChanged -= OnPropertyChanged;
            }
            _subscribed.Clear();
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var relevant = string.IsNullOrEmpty(e.PropertyName);
            foreach (var pair in _subscribed)
            {
                if (pair.Key == sender && pair.Value == e.PropertyName)
                {
                    relevant = true;
                }
            }
            if (!relevant)
            {
                return;
            }
            Unsubscribe();
            Subscribe();
            var handler = Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
