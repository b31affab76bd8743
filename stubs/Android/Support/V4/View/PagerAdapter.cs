// Stand-in for the Android support library (Android.Support.V4.View.PagerAdapter): the pages of a
// ViewPager; the pager asks it to instantiate/destroy pages between StartUpdate and FinishUpdate.
using System;
using System.Collections.Generic;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        private readonly List<DataSetObserver> _observers = new List<DataSetObserver>();

        protected PagerAdapter()
        {
        }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method destroyItem was not overridden");
        }

        /// <summary>Whether the page view belongs to the object InstantiateItem returned (abstract in Android).</summary>
        public virtual bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        public virtual float GetPageWidth(int position)
        {
            return 1f;
        }

        public virtual void RegisterDataSetObserver(DataSetObserver observer)
        {
            // Observers are only stored; no member of this stub notifies them, whereas Android's
            // NotifyDataSetChanged calls each one's OnChanged.
            _observers.Add(observer);
        }

        public virtual void UnregisterDataSetObserver(DataSetObserver observer)
        {
            _observers.Remove(observer);
        }
    }
}
