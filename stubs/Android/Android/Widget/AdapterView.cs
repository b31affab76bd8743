// Stand-in for Mono.Android (Android.Widget.AdapterView, AbsListView, ListView, GridView): list views that
// keep one child per adapter row, made through the adapter's GetView and remade when the adapter tells
// of a change; PerformItemClick raises ItemClick as tapping a row does.
using System;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public int SelectedItemPosition { get; protected set; }

        public virtual void SetSelection(int position)
        {
            SelectedItemPosition = position;
        }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
            {
                return false;
            }
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract T Adapter { get; set; }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        private IListAdapter _adapter;
        private RowsObserver _observer;

        protected AbsListView(Context context)
            : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override IListAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null && _observer != null)
                {
                    _adapter.UnregisterDataSetObserver(_observer);
                }
                _adapter = value;
                if (_adapter != null)
                {
                    _observer = new RowsObserver(this);
                    _adapter.RegisterDataSetObserver(_observer);
                }
                RefreshRows();
            }
        }

        public void SmoothScrollToPosition(int position)
        {
            // This moves the selection and does nothing else; Android's smoothScrollToPosition
            // only scrolls and leaves the selected item unchanged.
            SetSelection(position);
        }

        /// <summary>Makes one child per adapter row, in order.</summary>
        private void RefreshRows()
        {
            RemoveAllViews();
            if (_adapter == null)
            {
                return;
            }
            var count = _adapter.Count;
            for (var position = 0; position < count; position++)
            {
                // Every row is made here at once with a null convertView, so no view is ever
                // recycled; Android's ListView makes only the rows that fit on screen, during
                // layout, and reuses scrapped views.
                var row = _adapter.GetView(position, null, this);
                if (row != null)
                {
                    if (row.Parent != null)
                    {
                        ((ViewGroup)row.Parent).RemoveView(row);
                    }
                    AddView(row);
                }
            }
        }

        private class RowsObserver : DataSetObserver
        {
            private readonly AbsListView _list;

            public RowsObserver(AbsListView list)
            {
                _list = list;
            }

            public override void OnChanged()
            {
                _list.RefreshRows();
            }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context)
            : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected ListView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int DividerHeight { get; set; }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context)
            : base(context)
        {
        }

        public GridView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
