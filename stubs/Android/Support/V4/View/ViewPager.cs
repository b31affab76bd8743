// Stand-in for the Android support library (Android.Support.V4.View.ViewPager): keeps the current page
// and its neighbours (OffscreenPageLimit) instantiated through the PagerAdapter. The first population runs
// on the UI thread after the pager is set up (as Android's first layout does); CurrentPageView is the
// page shown.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateSettling = 2;

        private readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();
        private PagerAdapter _adapter;
        private PagerObserver _observer;
        private int _currentItem;
        private bool _populated;
        private bool _populatePosted;

        public ViewPager(Context context)
            : base(context)
        {
            OffscreenPageLimit = 1;
        }

        public ViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            OffscreenPageLimit = 1;
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            OffscreenPageLimit = 1;
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        /// <summary>
        /// Android raises values below 1 to 1 and logs a warning; this setter keeps any value.
        /// </summary>
        public int OffscreenPageLimit { get; set; }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null)
                {
                    _adapter.UnregisterDataSetObserver(_observer);
                    _adapter.StartUpdate(this);
                    foreach (var item in _items)
                    {
                        _adapter.DestroyItem(this, item.Key, item.Value);
                    }
                    _adapter.FinishUpdate(this);
                    _items.Clear();
                    _currentItem = 0;
                }
                _adapter = value;
                _populated = false;
                if (_adapter != null)
                {
                    _observer = new PagerObserver(this);
                    _adapter.RegisterDataSetObserver(_observer);
                    RequestPopulate();
                }
            }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { SetCurrentItem(value, false); }
        }

        /// <summary>The child view of the current page, or null before the pages are made.</summary>
        public Android.Views.View CurrentPageView
        {
            get
            {
                Java.Lang.Object item;
                if (_adapter == null || !_items.TryGetValue(_currentItem, out item))
                {
                    return null;
                }
                for (var i = 0; i < ChildCount; i++)
                {
                    if (_adapter.IsViewFromObject(GetChildAt(i), item))
                    {
                        return GetChildAt(i);
                    }
                }
                return null;
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count <= 0)
            {
                return;
            }
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            // Android animates a smooth scroll and reports settling and then idle as the animation
            // runs; here both states are raised synchronously within this call, around an
            // immediate change of page.
            if (smoothScroll)
            {
                RaiseScrollState(ScrollStateSettling);
            }
            var changed = item != _currentItem;
            _currentItem = item;
            if (changed && PageSelected != null)
            {
                PageSelected(this, new PageSelectedEventArgs(item));
            }
            if (_populated)
            {
                Populate();
            }
            if (smoothScroll)
            {
                RaiseScrollState(ScrollStateIdle);
            }
        }

        private void RaiseScrollState(int state)
        {
            if (PageScrollStateChanged != null)
            {
                PageScrollStateChanged(this, new PageScrollStateChangedEventArgs(state));
            }
        }

        private void RequestPopulate()
        {
            if (_populatePosted)
            {
                return;
            }
            _populatePosted = true;
            Post(() =>
            {
                _populatePosted = false;
                Populate();
            });
        }

        private void Populate()
        {
            if (_adapter == null)
            {
                return;
            }
            _populated = true;
            var count = _adapter.Count;
            _currentItem = Math.Max(0, Math.Min(_currentItem, count - 1));
            var first = Math.Max(0, _currentItem - OffscreenPageLimit);
            var last = Math.Min(count - 1, _currentItem + OffscreenPageLimit);
            _adapter.StartUpdate(this);
            foreach (var position in _items.Keys.ToList())
            {
                if (position < first || position > last)
                {
                    _adapter.DestroyItem(this, position, _items[position]);
                    _items.Remove(position);
                }
            }
            for (var position = first; position <= last; position++)
            {
                if (!_items.ContainsKey(position))
                {
                    _items[position] = _adapter.InstantiateItem(this, position);
                }
            }
            Java.Lang.Object primary;
            if (_items.TryGetValue(_currentItem, out primary))
            {
                _adapter.SetPrimaryItem(this, _currentItem, primary);
            }
            _adapter.FinishUpdate(this);
        }

        /// <summary>
        /// When GetItemPosition gives the current page a new position, Android's DataSetChanged
        /// moves the current item along with it, and it also clamps the current item when that page
        /// is destroyed; this stub leaves _currentItem unchanged here and only re-keys the stored
        /// pages.
        /// </summary>
        private void DataSetChanged()
        {
            var moved = new Dictionary<int, Java.Lang.Object>();
            var destroying = false;
            foreach (var item in _items.ToList())
            {
                var position = _adapter.GetItemPosition(item.Value);
                if (position == PagerAdapter.PositionUnchanged)
                {
                    moved[item.Key] = item.Value;
                }
                else if (position == PagerAdapter.PositionNone)
                {
                    if (!destroying)
                    {
                        _adapter.StartUpdate(this);
                        destroying = true;
                    }
                    _adapter.DestroyItem(this, item.Key, item.Value);
                }
                else
                {
                    moved[position] = item.Value;
                }
            }
            if (destroying)
            {
                _adapter.FinishUpdate(this);
            }
            _items.Clear();
            foreach (var item in moved)
            {
                _items[item.Key] = item.Value;
            }
            if (_populated)
            {
                Populate();
            }
            else
            {
                RequestPopulate();
            }
        }

        private class PagerObserver : DataSetObserver
        {
            private readonly ViewPager _pager;

            public PagerObserver(ViewPager pager)
            {
                _pager = pager;
            }

            public override void OnChanged()
            {
                _pager.DataSetChanged();
            }
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state)
            {
                State = state;
            }

            public int State { get; private set; }
        }
    }
}
