/*
 * Shows one schedule day as a list bound to a ScheduleDateViewModel. On newer Android versions the
 * list has pull-to-refresh, which reloads data through the view model's Root. The fragment keeps
 * an Identifier across state saves so the pager can find it again after recreation.
 */
using System;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Adapters;
using ALBEVAN.Common.Droid.Extentions;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    public class ScheduleDayFragment : MvxFragment
    {
        private MvxListView _listView;
        private SwipeRefreshLayout _refresher;

        public ScheduleDayFragment()
        {
        }

        public ScheduleDayFragment(ScheduleDateViewModel viewModel)
        {
            DataContext = viewModel;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            int id;
            // Identifier is stored as a string; a missing bundle or an unparsable value leaves it
            // unchanged.
            if (savedInstanceState != null && int.TryParse(savedInstanceState.GetString("Identifier"), out id))
            {
                Identifier = id;
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString("Identifier", Identifier.ToString());
        }

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            // The base view is discarded; the layout below is inflated through MvvmCross binding
            // instead.
            base.OnCreateView(inflater, container, savedInstanceState);

            View rootView = null;
            var version = (int) Build.VERSION.SdkInt;
            // Above API 10 the layout includes a SwipeRefreshLayout; on older versions the
            // fallback layout has none and _refresher stays null.
            if (version > (int)BuildVersionCodes.GingerbreadMr1)
            {
                rootView = this.BindingInflate(Resource.Layout.View_ResultList, null);
                _refresher = rootView.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
                _refresher.SetColorSchemeColors(AppRes.Colors.PrimaryBrand.GetColor(),
                                                AppRes.Colors.PressedState.GetColor(),
                                                AppRes.Colors.PressedState.GetColor(),
                                                Android.Graphics.Color.Green);
                _refresher.Refresh += HandleRefresh;
            }
            else
            {
                rootView = this.BindingInflate(Resource.Layout.View_ResultListOld, null);
            }

            _listView = rootView.FindViewById<MvxListView>(Resource.Id.class_list_view);
            // The adapter shares this fragment's binding context, so rows bind against the current
            // DataContext.
            _listView.Adapter = new ScheduleResultAdapter(Activity, (IMvxAndroidBindingContext)this.BindingContext);

            return rootView;
        }

        /// <summary>
        /// Loading runs on a pool thread, and the continuation returns to the captured UI context
        /// to stop the spinner.
        /// </summary>
        private async void HandleRefresh(object sender, EventArgs e)
        {
            await Task.Run(() => UpdateData());
            ((SwipeRefreshLayout)sender).Refreshing = false;
        }

        public void UpdateView(ScheduleDateViewModel sourceModel)
        {
            DataContext = sourceModel;
            // Before OnCreateView the list does not exist yet, so only the data context is
            // swapped; otherwise the list also jumps back to its first row.
            if (_listView != null)
                _listView.SetSelection(0);
        }

        public int Identifier { get; set; }

        private async Task UpdateData()
        {
            var dataContext = DataContext as ScheduleDateViewModel;
            // A null or other-typed DataContext, as placeholder fragments get, makes refresh do
            // nothing.
            if (dataContext != null)
            {
                await dataContext.Root.PopulateData(true);
            }
        }
    }
}
