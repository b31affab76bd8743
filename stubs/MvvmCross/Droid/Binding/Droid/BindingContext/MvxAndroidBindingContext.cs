// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.BindingContext): the binding context of an
// activity, fragment or list row. BindingInflate inflates a layout through the Android stand-in's LayoutInflater with a
// Factory that creates each view and binds its local:MvxBind attribute to the data context.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Bindings;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxLayoutInflater
    {
        LayoutInflater LayoutInflater { get; }
    }

    public class MvxSimpleLayoutInflater : IMvxLayoutInflater
    {
        public MvxSimpleLayoutInflater(LayoutInflater layoutInflater)
        {
            LayoutInflater = layoutInflater;
        }

        public LayoutInflater LayoutInflater { get; private set; }
    }

    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflater LayoutInflater { get; set; }

        View BindingInflate(int resourceId, ViewGroup viewGroup);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        public const string BindingAttributeName = "MvxBind";

        private readonly Context _droidContext;

        public MvxAndroidBindingContext(Context droidContext, IMvxLayoutInflater layoutInflater, object source = null)
            : base(source)
        {
            _droidContext = droidContext;
            LayoutInflater = layoutInflater;
        }

        public IMvxLayoutInflater LayoutInflater { get; set; }

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            return BindingInflate(resourceId, viewGroup, viewGroup != null);
        }

        public virtual View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var source = LayoutInflater == null ? null : LayoutInflater.LayoutInflater;
            var inflater = source == null ? Android.Views.LayoutInflater.From(_droidContext) : source.CloneInContext(_droidContext);
            var previousFactory = inflater.Factory;
            inflater.Factory = (name, context, attrs) =>
            {
                // MvvmCross's view-name abbreviation: Mvx.X stands for Cirrious.MvvmCross.Binding.Droid.Views.X.
                if (name.StartsWith("Mvx.", StringComparison.Ordinal))
                {
                    name = "Cirrious.MvvmCross.Binding.Droid.Views." + name.Substring(4);
                }
                var view = (previousFactory == null ? null : previousFactory(name, context, attrs)) ?? inflater.CreateViewFromTag(name, attrs);
                BindView(view, attrs);
                return view;
            };
            using (MvxAndroidBindingContextHelpers.Push(this))
            {
                return inflater.Inflate(resourceId, viewGroup, attachToRoot);
            }
        }

        private void BindView(View view, IAttributeSet attrs)
        {
            var text = attrs.GetAttributeValue(null, BindingAttributeName);
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            foreach (var description in MvxBindingDescription.Parse(text))
            {
                RegisterBinding(view, new MvxFullBinding(view, description, DataContext));
            }
        }
    }

    public static class MvxAndroidBindingContextHelpers
    {
        [ThreadStatic]
        private static Stack<IMvxAndroidBindingContext> _current;

        /// <summary>The binding context inflating a layout right now (adapters created by the layout's views use it).</summary>
        public static IMvxAndroidBindingContext Current()
        {
            return _current == null || _current.Count == 0 ? null : _current.Peek();
        }

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup);
        }

        internal static IDisposable Push(IMvxAndroidBindingContext context)
        {
            if (_current == null)
            {
                _current = new Stack<IMvxAndroidBindingContext>();
            }
            _current.Push(context);
            return new Popper();
        }

        private class Popper : IDisposable
        {
            public void Dispose()
            {
                _current.Pop();
            }
        }
    }
}
