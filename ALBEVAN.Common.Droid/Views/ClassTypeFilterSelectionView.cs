/*
 * Fragment that lists class-type filter choices. It reuses the list, adapter and schedule-save
 * wiring inherited from FilterSelectionView and adds only its own layout, list view lookup and
 * action bar title.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;

namespace ALBEVAN.Common.Droid.Views  {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    [ViewModel(typeof(ClassTypeSelectionViewModel))]
    public class ClassTypeFilterSelectionView : FilterSelectionView {
        public ClassTypeFilterSelectionView(): base(Resource.Layout.ClassTypeFilterSelectionView) {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Assigning through the inherited ListView setter also attaches the filter selection
            // adapter. It has to come after the base OnCreateView call, which inflates the layout
            // that holds the list.
            ListView = view.FindViewById<MvxListView>(Resource.Id.filter_listview);

            ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.FilterSelectionViewModel.SearchClasses, false, true);

            return view;
        }
    }
}
