/*
 * Pages between days with exactly three pages, where the middle page shows the current day and the
 * outer pages the previous and next days. Swiping records the selected page, and once the scroll
 * settles the view model moves one day back or forward. New day data set through
 * ScheduleContentDates snaps the pager back to the middle and refreshes all three fragments in
 * place. Initialize must run before paging, and Destroy detaches the handlers it attached.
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
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.ScheduleDayPager")]
    public class ScheduleDayPager : ViewPager
    {
        private ScheduleResultsViewModel _viewModel;
        private ScheduleDayPagerAdapter _adapter;

        /// <summary>
        /// Index of the last selected page; 1 means no day change is pending.
        /// </summary>
        private int _pageChange;

        public ScheduleDayPager(Context context) : base(context)
        {
        }

        public ScheduleDayPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void Initialize(FragmentManager fragmentManager, ScheduleResultsViewModel viewModel)
        {
            _viewModel = viewModel;
            _adapter = new ScheduleDayPagerAdapter(viewModel, fragmentManager);
            Adapter = _adapter;
            PageSelected += ScheduleDayPager_PageSelected;
            PageScrollStateChanged += ScheduleDayPager_PageScrollStateChanged;

            // Start on the middle page so both neighbours can be reached by swiping.
            SetCurrentItem(1, false);
            _pageChange = 1;
        }

        public void Destroy()
        {
            PageSelected -= ScheduleDayPager_PageSelected;
            PageScrollStateChanged -= ScheduleDayPager_PageScrollStateChanged;
        }

        void ScheduleDayPager_PageScrollStateChanged(object sender, PageScrollStateChangedEventArgs e)
        {
            // Day changes wait for the scroll to go idle rather than firing on selection. Example:
            // swiping left selects page 2, then idle calls ToNextDay and resets the marker to 1,
            // so a later idle with no new selection does nothing.
            if (e.State == ScrollStateIdle)
            {
                switch (_pageChange)
                {
                    case 0:
                        _viewModel.ToPreviousDay();
                        break;
                    case 2:
                        _viewModel.ToNextDay();
                        break;
                }
                _pageChange = 1;
            }
        }

        void ScheduleDayPager_PageSelected(object sender, PageSelectedEventArgs e)
        {
            switch (e.Position)
            {
                case 0:
                case 1:
                case 2:
                    _pageChange = e.Position;
                    break;
            }
        }

        public IList<ScheduleDateViewModel> ScheduleContentDates
        {
            set
            {
                // Jumps back to the middle page without animation before the fragments get the new
                // days.
                SetCurrentItem(1, false);
                if (_adapter != null)
                {
                    _adapter.UpdateContentData(value);
                }
            }
        }

        public class ScheduleDayPagerAdapter : FragmentStatePagerAdapter
        {
            private ScheduleResultsViewModel _viewModel;
            private List<ScheduleDayFragment> _fragments;

            public ScheduleDayPagerAdapter(ScheduleResultsViewModel viewModel, FragmentManager fm) : base(fm)
            {
                _viewModel = viewModel;
                _fragments = new List<ScheduleDayFragment>();

                // if there is no schedule information we have to keep hte day buttons anyway to be able to
                // navigate up and down
                for (int i = 0; i < Count; i++)
                {
                    // With content, each slot first reuses a ScheduleDayFragment that the
                    // FragmentManager already holds with the matching identifier 1, 2 or 3, such
                    // as after recreation. It creates an empty-model fragment only if none is
                    // found. Without content, slots get placeholder fragments whose Identifier
                    // stays 0.
                    if (_viewModel.ScheduleContentDates != null && _viewModel.ScheduleContentDates.Any())
                    {
                        var identifier = i+1;
                        
                        Fragment fragment = null;
                        if (fm.Fragments != null)
                        {
                            fragment =
                                fm.Fragments.FirstOrDefault(
                                    f =>
                                    {
                                        if (f is ScheduleDayFragment)
                                        {
                                            var scheduleDayFragment = f as ScheduleDayFragment;
                                            return scheduleDayFragment.Identifier == identifier;
                                        }
                                        return false;
                                    });
                        }
                        
                        if (fragment == null)
                        {
                            fragment = new ScheduleDayFragment(new ScheduleDateViewModel());
                            (fragment as ScheduleDayFragment).Identifier = identifier;
                        }

                        _fragments.Add(fragment as ScheduleDayFragment);
                    }
                    else
                    {
                        var fragment = new ScheduleDayFragment(null);
                        _fragments.Add(fragment);
                    }
                }
            }

            public void UpdateContentData(IList<ScheduleDateViewModel> data)
            {
                // always hav eprevious, current and next view to enable up and down navigation
                for (int i = 0; i < Count; i++)
                {
                    // data must hold at least three entries, entry i going to page i; fewer makes
                    // the indexing throw.
                    _fragments[i].UpdateView(data[i]);
                }
            }

            public override Fragment GetItem(int i)
            {
                return _fragments[i];
            }

            public override int Count
            {
                get
                {
                    // Fixed at three pages: previous, current and next.
                    return 3;
                }
            }
        }

    }

}
