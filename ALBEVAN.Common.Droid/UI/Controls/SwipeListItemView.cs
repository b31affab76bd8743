/*
 * A two-page ViewPager that makes a list row swipeable: page 0 shows the row's main layout at full
 * width and page 1 a side layout at a third of the width. Both pages are SimpleViewFragments bound
 * to the same view model and tagged with the pager's id and their layout id. After recreation the
 * adapter uses these tags to find and reuse the fragments the FragmentManager restored. ClearView
 * removes both fragments from the manager in one transaction and drops the adapter, after which
 * SetAdapter can install a fresh one.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.SwipeListItemView")]

    public class SwipeListItemView : ViewPager
    {
        public SwipeListItemView(Context context) : base(context)
        {
        }

        public SwipeListItemView(Context context, FragmentManager fragmentManager, MvxViewModel viewModel, int id, int mainContentId, int rightContentId) : base(context)
        {
            // Id is set first because the adapter tags its fragments with it.
            Id = id;
            Adapter = new SwipeListItemPagerAdapter(fragmentManager, viewModel, Id, mainContentId, rightContentId);
        }

        public void SetAdapter(FragmentManager fragmentManager, MvxViewModel viewModel, int mainContentId, int rightContentId)
        {
            // An existing adapter is kept; call ClearView first to replace it.
            if (Adapter == null)
                Adapter = new SwipeListItemPagerAdapter(fragmentManager, viewModel, Id, mainContentId, rightContentId);
        }

        public void ClearView()
        {
            var adapter = Adapter as SwipeListItemPagerAdapter;
            var result = adapter.RemoveFragmentsFromManager();

            // Commit returns the transaction's identifier, which is only logged.
            Log.Debug("ALBEVAN", result.ToString());

            Adapter = null;
        }

        public class SwipeListItemPagerAdapter : FragmentPagerAdapter
        {
            private MvxViewModel _viewModel;
            private List<int> _layouts;
            private List<Fragment> _fragments;
            private FragmentManager _fragmentManager;
            private int _swipeListId;

            public SwipeListItemPagerAdapter(FragmentManager fm, MvxViewModel viewModel, int swipeListId, int mainContentLayoutId, int rightContentLayoutId) : base(fm)
            {
                _swipeListId = swipeListId;
                _fragmentManager = fm;
                _viewModel = viewModel;
                _layouts = new List<int>();
                _layouts.Add(mainContentLayoutId);
                _layouts.Add(rightContentLayoutId);

                _fragments = new List<Fragment>();
                SimpleViewFragment mainContent = null;
                SimpleViewFragment rightContent = null;
                
                if (fm.Fragments != null)
                {
                    // Restored fragments are matched on both layout id and pager id, since several
                    // rows can share the same layouts.
                    mainContent = GetFragmentByIdentifier(fm.Fragments, mainContentLayoutId, swipeListId);
                    rightContent = GetFragmentByIdentifier(fm.Fragments, rightContentLayoutId, swipeListId);
                }

                if (mainContent != null)
                {
                    // The view model is reassigned because a fragment rebuilt through the
                    // parameterless constructor gets no DataContext.
                    mainContent.DataContext = viewModel;
                }
                _fragments.Add(mainContent ?? new SimpleViewFragment(_viewModel, mainContentLayoutId, swipeListId));

                if (rightContent != null)
                {
                    rightContent.DataContext = viewModel;
                }
                _fragments.Add(rightContent ?? new SimpleViewFragment(_viewModel, rightContentLayoutId, swipeListId));
            }

            private SimpleViewFragment GetFragmentByIdentifier(IList<Fragment> fragments, int layoutId, int swipeListId)
            {
                var result = fragments.FirstOrDefault(f =>
                {
                    if (f is SimpleViewFragment)
                    {
                        var simpleViewFragment = f as SimpleViewFragment;
                        return simpleViewFragment.LayoutId == layoutId && simpleViewFragment.SwipeListId == swipeListId;
                    }
                    return false;
                });
                
                return result as SimpleViewFragment;
            }

            public override Fragment GetItem(int i)
            {
                // A null slot is rebuilt from the stored layout id.
                if (_fragments[i] == null)
                {
                    _fragments[i] = new SimpleViewFragment(_viewModel, _layouts[i], _swipeListId);
                }
                return _fragments[i];
            }

            public override int Count
            {
                get
                {
                    return 2;
                }
            }

            public override float GetPageWidth(int position)
            {
                // Page widths are fractions of the pager width. With the default 1.0 for page 0,
                // page 1 gets about 0.33, so the side content peeks in at a third of the width.
                if (position == 0)
                    return base.GetPageWidth(position);
                                
                return base.GetPageWidth(0) / 3f;
            }

            public int RemoveFragmentsFromManager()
            {
                // Removals are chained on one transaction and committed together.
                var tran = _fragmentManager.OpenTransaction();
                foreach (var fragment in _fragments)
                {
                    tran = tran.Remove(fragment);
                }
                return tran.Commit();
            }
        }

        public class SimpleViewFragment : MvxFragment
        {
            public SimpleViewFragment(MvxViewModel viewModel, int layoutId, int swipeListId)
            {
                DataContext = viewModel;
                LayoutId = layoutId;
                SwipeListId = swipeListId;
            }

            public SimpleViewFragment()
            {
                // Android recreates fragments through this constructor; the layout defaults to the
                // delete button until OnCreate restores the saved one.
                LayoutId = Resource.Layout.swipelistitem_delete_button;
            }

            public int LayoutId { get; private set; }
            public int SwipeListId { get; set; }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                // With no bundle the constructor defaults stand; GetInt returns 0 for a missing
                // key.
                if (savedInstanceState != null)
                {
                    LayoutId = savedInstanceState.GetInt("LayoutId");
                    SwipeListId = savedInstanceState.GetInt("SwipeListId");
                }
            }

            public override void OnSaveInstanceState(Bundle outState)
            {
                base.OnSaveInstanceState(outState);
                outState.PutInt("LayoutId", LayoutId);
                outState.PutInt("SwipeListId", SwipeListId);
            }

            public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
            {

                var view = base.OnCreateView(inflater, container, savedInstanceState);

                // The base view is discarded, and LayoutId is inflated through MvvmCross binding
                // so it binds to DataContext.
                return this.BindingInflate(LayoutId, null);
            }
        }
    }
}
