// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.BindingContext): a data context and the bindings
// made against it; setting the data context re-points every binding at the new source.
using System.Collections.Generic;
using Cirrious.MvvmCross.Binding.Bindings;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public interface IMvxBindingContext
    {
        object DataContext { get; set; }

        void ClearAllBindings();
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<KeyValuePair<object, IMvxUpdateableBinding>> _bindings = new List<KeyValuePair<object, IMvxUpdateableBinding>>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public object DataContext
        {
            get { return _dataContext; }
            // Unlike MvvmCross, whose binding context raises DataContextChanged, this stub raises
            // no event when the data context changes.
            set
            {
                if (_dataContext == value)
                {
                    return;
                }
                _dataContext = value;
                foreach (var binding in _bindings.ToArray())
                {
                    binding.Value.DataContext = value;
                }
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            _bindings.Add(new KeyValuePair<object, IMvxUpdateableBinding>(target, binding));
        }

        public void ClearAllBindings()
        {
            foreach (var binding in _bindings.ToArray())
            {
                binding.Value.Dispose();
            }
            _bindings.Clear();
        }
    }
}
