/*
 * Shows an instructor's details from an InstructorDetailsViewModel and sets the action bar title;
 * the rest of the screen comes from the layout and the base fragment view.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.UI;

namespace ALBEVAN.Common.Droid.Views
{
    [Activity(Theme = "@style/Theme.AppCompat.Light", ScreenOrientation = ScreenOrientation.Portrait)]
    [ViewModel(typeof(InstructorDetailsViewModel))]
    public class InstructorDetailsView : BaseFragmentView
    {
        public InstructorDetailsView()
            : base(Resource.Layout.InstructorDetailsView)
        {
        }

        public InstructorDetailsViewModel InstructorDetailsViewModel
        {
            get
            {
                return (InstructorDetailsViewModel)this.ViewModel;
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Titles the host's support action bar with the instructor's name; the cast throws
            // unless the activity is a BaseNavigationRootView.
            ActionBarHelper.SetScheduleActionBarTitle(((BaseNavigationRootView)Activity).SupportActionBar, InstructorDetailsViewModel.InstructorName, false, true);
            return view;
        }
    }
}
