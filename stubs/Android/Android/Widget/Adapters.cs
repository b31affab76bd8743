// Stand-in for Mono.Android (Android.Widget.IAdapter, IListAdapter, BaseAdapter, BaseAdapter<T>,
// ArrayAdapter<T>): adapters hand rows to list views through GetView and tell their observers of changes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }

        bool HasStableIds { get; }

        bool IsEmpty { get; }

        int ViewTypeCount { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        int GetItemViewType(int position);

        View GetView(int position, View convertView, ViewGroup parent);

        void RegisterDataSetObserver(DataSetObserver observer);

        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();

        bool IsEnabled(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        private readonly List<DataSetObserver> _observers = new List<DataSetObserver>();

        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public virtual bool HasStableIds
        {
            get { return false; }
        }

        public virtual bool IsEmpty
        {
            get { return Count == 0; }
        }

        public virtual int ViewTypeCount
        {
            get { return 1; }
        }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public virtual int GetItemViewType(int position)
        {
            return 0;
        }

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool AreAllItemsEnabled()
        {
            return true;
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        public virtual void RegisterDataSetObserver(DataSetObserver observer)
        {
            // Duplicates and null are accepted here; Android's DataSetObservable throws
            // IllegalArgumentException for null and IllegalStateException for an observer that is
            // already registered.
            _observers.Add(observer);
        }

        public virtual void UnregisterDataSetObserver(DataSetObserver observer)
        {
            // Removing an observer that is not registered does nothing here, where Android throws
            // IllegalStateException.
            _observers.Remove(observer);
        }

        public virtual void NotifyDataSetChanged()
        {
            foreach (var observer in _observers.ToArray())
            {
                observer.OnChanged();
            }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        private readonly int _resource;
        private readonly int _textViewResourceId;
        private readonly IList<T> _objects;

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            _resource = resource;
            _textViewResourceId = textViewResourceId;
            _objects = objects;
        }

        public Context Context { get; private set; }

        public override int Count
        {
            get { return _objects.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            object item = _objects[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Java.Lang.String(item.ToString()));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>Inflates the row layout and shows the item's ToString() in its text view.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(_resource, parent, false);
            // A row that is not a TextView throws InvalidCastException here; Android's
            // ArrayAdapter throws IllegalStateException instead.
            var text = _textViewResourceId == 0 ? (TextView)view : view.FindViewById<TextView>(_textViewResourceId);
            object item = _objects[position];
            // A null item shows as empty text here; Android's ArrayAdapter calls toString on the
            // item and fails.
            text.Text = item == null ? string.Empty : item.ToString();
            return view;
        }
    }
}
