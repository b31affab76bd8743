// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Droid.Views): the adapter of bound lists. Each row is
// an MvxListItemView: the item template inflated with its own binding context whose data context is the item. An
// ItemsSource that is an INotifyCollectionChanged refreshes the list when it changes.
using System;
using System.Collections;
using System.Collections.Specialized;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore.Droid;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.ExtensionMethods;

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public interface IMvxAdapter : IListAdapter
    {
        int ItemTemplateId { get; set; }

        IEnumerable ItemsSource { get; set; }

        object GetRawItem(int position);
    }

    public interface IMvxAdapterWithChangedEvent : IMvxAdapter
    {
        event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;
    }

    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        private readonly Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;
        private IEnumerable _itemsSource;
        private INotifyCollectionChanged _subscribedCollection;

        public MvxAdapter(Context context)
            : this(context, MvxAndroidBindingContextHelpers.Current())
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext;
            if (_bindingContext == null)
            {
                throw new InvalidOperationException("MvxAdapter can only be used within a Context which supports IMvxBindingActivity");
            }
        }

        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        public override int Count
        {
            get { return _itemsSource == null ? 0 : _itemsSource.Count(); }
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (_itemsSource == value)
            {
                return;
            }
            if (_subscribedCollection != null)
            {
                _subscribedCollection.CollectionChanged -= OnItemsSourceCollectionChanged;
                _subscribedCollection = null;
            }
            _itemsSource = value;
            _subscribedCollection = _itemsSource as INotifyCollectionChanged;
            if (_subscribedCollection != null)
            {
                _subscribedCollection.CollectionChanged += OnItemsSourceCollectionChanged;
            }
            NotifyDataSetChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                NotifyDataSetChanged(e);
            }
            else
            {
                new Handler(Looper.MainLooper).Post(() => NotifyDataSetChanged(e));
            }
        }

        public virtual void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public object GetRawItem(int position)
        {
            return _itemsSource == null ? null : _itemsSource.ElementAt(position);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new MvxJavaContainer<object>(GetRawItem(position));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent, ItemTemplateId);
        }

        protected virtual View GetView(int position, View convertView, ViewGroup parent, int templateId)
        {
            if (_itemsSource == null)
            {
                return null;
            }
            return GetBindableView(convertView, GetRawItem(position), templateId);
        }

        protected virtual View GetBindableView(View convertView, object source, int templateId)
        {
            if (templateId == 0)
            {
                // With no item template, each call makes a new TextView showing the item's
                // ToString() and ignores convertView; MvvmCross instead inflates Android's
                // simple_list_item_1 layout and reuses convertView when one is passed.
                return new TextView(_context) { Text = source == null ? string.Empty : source.ToString() };
            }
            var listItemView = convertView as MvxListItemView;
            if (listItemView != null && listItemView.TemplateId == templateId)
            {
                listItemView.DataContext = source;
                return listItemView;
            }
            return CreateBindableView(source, templateId);
        }

        protected virtual View CreateBindableView(object dataContext, int templateId)
        {
            return new MvxListItemView(_context, _bindingContext.LayoutInflater, dataContext, templateId);
        }
    }

    /// <summary>An MvxAdapter that also raises DataSetChanged (MvxLinearLayout rebuilds its children on it).</summary>
    public class MvxAdapterWithChangedEvent : MvxAdapter, IMvxAdapterWithChangedEvent
    {
        public MvxAdapterWithChangedEvent(Context context)
            : base(context)
        {
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> DataSetChanged;

        public override void NotifyDataSetChanged(NotifyCollectionChangedEventArgs e)
        {
            base.NotifyDataSetChanged(e);
            var handler = DataSetChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>A list row: the item template inflated into a frame, bound to the item.</summary>
    public class MvxListItemView : FrameLayout, Cirrious.MvvmCross.Binding.BindingContext.IMvxBindingContextOwner
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        public MvxListItemView(Context context, IMvxLayoutInflater layoutInflater, object dataContext, int templateId)
            : base(context)
        {
            TemplateId = templateId;
            _bindingContext = new MvxAndroidBindingContext(context, layoutInflater, dataContext);
            _bindingContext.BindingInflate(templateId, this);
        }

        public int TemplateId { get; private set; }

        public Cirrious.MvvmCross.Binding.BindingContext.IMvxBindingContext BindingContext
        {
            get { return _bindingContext; }
            set { throw new NotSupportedException("The binding context of a list row cannot be changed"); }
        }

        public object DataContext
        {
            get { return _bindingContext.DataContext; }
            set { _bindingContext.DataContext = value; }
        }
    }
}
