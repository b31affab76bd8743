/*
 * A three-page ViewPager that keeps the current week on the middle page and turns a swipe to
 * either side into a week change on the ScheduleResultsViewModel. Initialize sets the adapter and
 * subscribes to the pager events and the view model's PropertyChanged, and Destroy removes those
 * handlers again. PageSelected only records where the swipe landed. The week is changed later,
 * when scrolling settles. When the view model reports a change to any ScheduleDates list, all
 * three week fragments are refilled and the pager jumps back to page 1 without animation.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Droid.Adapters
{
    /// <summary>
    /// The week strip of the schedule results: three pages, the previous, current and next week
    /// (ScheduleDatesPrev/Current/Next), each a row of day cells; swiping to a side week moves the schedule by a week.
    /// </summary>
    [Register("albevan.common.droid.adapters.Calendar")]
    public class Calendar : ViewPager
    {
        private ScheduleResultsViewModel _viewModel;
        private CalendarPagerAdapter _adapter;

        /// <summary>
        /// Page index from the last PageSelected: 0 is the previous week, 1 the current and 2 the
        /// next. It is reset to 1 after each settled scroll, so a later idle state does not move
        /// the week again.
        /// </summary>
        private int _pageChange;

        public Calendar(Context context) : base(context)
        {
        }

        public Calendar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Must be called before the pager is used. It sets the adapter and subscribes handlers
        /// that Destroy must remove later.
        /// </summary>
        public void Initialize(FragmentManager fragmentManager, ScheduleResultsViewModel viewModel)
        {
            _viewModel = viewModel;
            _adapter = new CalendarPagerAdapter(viewModel, fragmentManager);
            Adapter = _adapter;
            PageSelected += Calendar_PageSelected;
            PageScrollStateChanged += Calendar_PageScrollStateChanged;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Start on the middle page (the current week) without animation. _pageChange is set
            // afterwards, so the idle handler sees no pending change.
            SetCurrentItem(1, false);
            _pageChange = 1;
        }

        /// <summary>
        /// Unsubscribes the three handlers added in Initialize. Without this, the view model's
        /// PropertyChanged event keeps a reference to this pager and keeps calling it.
        /// </summary>
        public void Destroy()
        {
            PageSelected -= Calendar_PageSelected;
            PageScrollStateChanged -= Calendar_PageScrollStateChanged;
            _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Any change to the week lists reloads all three fragments and snaps back to the
                // middle page.
                case "ScheduleDates":
                case "ScheduleDatesPrev":
                case "ScheduleDatesCurrent":
                case "ScheduleDatesNext":
                    _adapter.UpdateWeeks();
                    SetCurrentItem(1, false);
                    break;
            }
        }

        void Calendar_PageScrollStateChanged(object sender, PageScrollStateChangedEventArgs e)
        {
            // Acts only once the swipe has fully settled. Example: a swipe to page 2 sets
            // _pageChange to 2 in PageSelected, and at idle ToNextWeek is called and _pageChange
            // goes back to 1.
            if (e.State == ScrollStateIdle)
            {
                switch (_pageChange)
                {
                    case 0:
                        _viewModel.ToPreviosWeek();
                        break;
                    case 2:
                        _viewModel.ToNextWeek();
                        break;
                }
                _pageChange = 1;
            }
        }

        void Calendar_PageSelected(object sender, PageSelectedEventArgs e)
        {
            // Only the three known positions are stored; any other position leaves _pageChange
            // unchanged.
            switch (e.Position)
            {
                case 0:
                case 1:
                case 2:
                    _pageChange = e.Position;
                    break;
            }
        }

        /// <summary>
        /// Holds three fragments, created once, whose Week lists are swapped instead of the
        /// fragments being replaced. GetItem returns them by index 0 to 2.
        /// </summary>
        public class CalendarPagerAdapter : FragmentStatePagerAdapter
        {
            private ScheduleResultsViewModel _viewModel;
            private List<CalendarWeekFragment> _fragments;

            public CalendarPagerAdapter(ScheduleResultsViewModel viewModel, FragmentManager fm) : base(fm)
            {
                _viewModel = viewModel;
                _fragments = new List<CalendarWeekFragment>();
                // Count is fixed at 3, so one fragment per page exists before UpdateWeeks fills
                // them.
                for (int i = 0; i < Count; i++)
                {
                    _fragments.Add(new CalendarWeekFragment(viewModel));
                }
                UpdateWeeks();
            }

            /// <summary>
            /// Maps fragments 0, 1 and 2 to the view model's previous, current and next week lists.
            /// </summary>
            public void UpdateWeeks()
            {
                _fragments[0].Week = _viewModel.ScheduleDatesPrev;
                _fragments[1].Week = _viewModel.ScheduleDatesCurrent;
                _fragments[2].Week = _viewModel.ScheduleDatesNext;
            }

            public override Fragment GetItem(int i)
            {
                return _fragments[i];
            }

            public override int Count
            {
                get
                {
                    return 3;
                }
            }
        }

        /// <summary>
        /// One week: View_Calendar, whose calendarDaysList shows the week's days (ScheduleDateViewModel) as its item template.
        /// </summary>
        public class CalendarWeekFragment : MvxFragment
        {
            private MvxLinearLayout _daysList;
            private IList<ScheduleDateViewModel> _week;

            /// <summary>
            /// Parameterless constructor for the framework's own creation of the fragment. A
            /// fragment made this way gets no DataContext here.
            /// </summary>
            public CalendarWeekFragment()
            {
            }

            public CalendarWeekFragment(ScheduleResultsViewModel viewModel)
            {
                DataContext = viewModel;
            }

            /// <summary>
            /// Write-only. The list is stored and, if the view already exists, passed to the days
            /// list at once; otherwise OnCreateView applies the stored value.
            /// </summary>
            public IList<ScheduleDateViewModel> Week
            {
                set
                {
                    _week = value;
                    if (_daysList != null)
                        _daysList.ItemsSource = value;
                }
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                // Inflates with bindings against the fragment's DataContext. The days list then
                // receives the stored week, which is null if Week was never set.
                var view = this.BindingInflate(Resource.Layout.View_Calendar, null);
                _daysList = view.FindViewById<MvxLinearLayout>(Resource.Id.calendarDaysList);
                _daysList.ItemsSource = _week;

                return view;
            }
        }
    }
}
