// Stand-in for the Android support library (Android.Support.V4.App.FragmentPagerAdapter and FragmentStatePagerAdapter):
// pager pages that are fragments, added to the fragment manager with the pager as their container.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;
        private FragmentTransaction _currentTransaction;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract Fragment GetItem(int position);

        public virtual long GetItemId(int position)
        {
            return position;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var name = "android:switcher:" + container.Id + ":" + GetItemId(position);
            var fragment = _fragmentManager.FindFragmentByTag(name);
            if (fragment == null)
            {
                fragment = GetItem(position);
                if (_currentTransaction == null)
                {
                    _currentTransaction = _fragmentManager.BeginTransaction();
                }
                _currentTransaction.Add(container, fragment, name);
            }
            return fragment;
        }

        /// <summary>
        /// Android's FragmentPagerAdapter detaches the fragment here rather than removing it, and
        /// its InstantiateItem attaches a fragment found by tag again; this stub removes it, and
        /// adds nothing back when the tag lookup finds a fragment.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (_currentTransaction == null)
            {
                _currentTransaction = _fragmentManager.BeginTransaction();
            }
            _currentTransaction.Remove((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (_currentTransaction != null)
            {
                _currentTransaction.CommitAllowingStateLoss();
                _currentTransaction = null;
                _fragmentManager.ExecutePendingTransactions();
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }

    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;
        private readonly List<Fragment> _fragments = new List<Fragment>();
        private FragmentTransaction _currentTransaction;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (_fragments.Count > position && _fragments[position] != null)
            {
                return _fragments[position];
            }
            var fragment = GetItem(position);
            while (_fragments.Count <= position)
            {
                _fragments.Add(null);
            }
            _fragments[position] = fragment;
            if (_currentTransaction == null)
            {
                _currentTransaction = _fragmentManager.BeginTransaction();
            }
            _currentTransaction.Add(container, fragment, null);
            return fragment;
        }

        /// <summary>
        /// Android's FragmentStatePagerAdapter saves the fragment's instance state before removing
        /// it and hands that state to the new fragment on the next InstantiateItem for the
        /// position; this stub keeps no state, so a recreated page starts from GetItem alone.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (_currentTransaction == null)
            {
                _currentTransaction = _fragmentManager.BeginTransaction();
            }
            if (position < _fragments.Count)
            {
                _fragments[position] = null;
            }
            _currentTransaction.Remove((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (_currentTransaction != null)
            {
                _currentTransaction.CommitAllowingStateLoss();
                _currentTransaction = null;
                _fragmentManager.ExecutePendingTransactions();
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}
