// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.Views.MvxLinearLayout): a LinearLayout whose
// children are the rows of its adapter (local:MvxItemTemplate bound to each item of ItemsSource), rebuilt when the items change.
using System.Collections;
using System.Collections.Specialized;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public class MvxLinearLayout : LinearLayout
    {
        private IMvxAdapterWithChangedEvent _adapter;

        public MvxLinearLayout(Context context, IAttributeSet attrs)
            : this(context, attrs, new MvxAdapterWithChangedEvent(context))
        {
        }

        public MvxLinearLayout(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter)
            : base(context, attrs)
        {
            if (adapter != null)
            {
                Adapter = adapter;
                Adapter.ItemTemplateId = MvxAttributeHelpers.ReadListItemTemplateId(context, attrs);
            }
        }

        public IMvxAdapterWithChangedEvent Adapter
        {
            get { return _adapter; }
            protected set
            {
                if (_adapter != null)
                {
                    _adapter.DataSetChanged -= AdapterOnDataSetChanged;
                }
                _adapter = value;
                if (_adapter != null)
                {
                    _adapter.DataSetChanged += AdapterOnDataSetChanged;
                }
            }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        private void AdapterOnDataSetChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RemoveAllViews();
            var count = _adapter.Count;
            for (var position = 0; position < count; position++)
            {
                var row = _adapter.GetView(position, null, this);
                if (row != null)
                {
                    AddView(row);
                }
            }
        }
    }
}
