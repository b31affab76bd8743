/*
 * Fragment that inflates the instructor locations layout for its view model. Once the view exists,
 * it sets the action bar title to the same instructor search text the instructor filter screen
 * uses; it has no list or save wiring of its own.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;

namespace ALBEVAN.Common.Droid.Views {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    [ViewModel(typeof(InstructorLocationsViewModel))]
    public class InstructorLocationsView : BaseFragmentView {

        public InstructorLocationsView(): base(Resource.Layout.InstructorLocationsView) {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View v = base.OnCreateView(inflater, container, savedInstanceState);

            ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.FilterSelectionViewModel.SearchInstructor, false, true);

            return v;
        }

    }
}
