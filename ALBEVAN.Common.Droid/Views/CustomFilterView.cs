/*
 * Fragment that shows a custom filter's entries in a list and keeps the action bar title in step
 * with the view model's filter name. The title is set once when the view is created, and again
 * whenever the view model raises a FilterName change. The change subscription made in OnCreateView
 * is removed in OnDestroyView, so each created view holds one handler.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Adapters;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;

namespace ALBEVAN.Common.Droid.Views {
    [ViewModel(typeof(CustomFilterViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    public class CustomFilterView: BaseFragmentView {

        public CustomFilterView(): base(Resource.Layout.CustomFilterView) {
        }

        public CustomFilterViewModel CustomFilterViewModel {
            get { return (CustomFilterViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // string.Copy throws on null, so FilterName must already be set when the view is
            // created.
            string filterName = string.Copy(CustomFilterViewModel.FilterName);
            ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, filterName, false, false);

            MvxListView list = view.FindViewById<MvxListView>(Resource.Id.filters);
            // The adapter is built on this fragment's binding context.
            list.Adapter = new CustomFilterAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);

            ((CustomFilterViewModel)ViewModel).PropertyChanged += OnPropertyChanged;

            return view;
        }

        public override void OnResume() {
            base.OnResume();

            // Runs on every resume, not just the first, so the view model refreshes each time the
            // fragment comes back to the foreground.
            CustomFilterViewModel.UpdateView();
        }

        public override void OnDestroyView() {
            ((CustomFilterViewModel)ViewModel).PropertyChanged -= OnPropertyChanged;

            base.OnDestroyView();
        }

        private void OnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            // A null or empty name is ignored, so the previous title stays in place.
            if(args.PropertyName == "FilterName" && !string.IsNullOrEmpty(CustomFilterViewModel.FilterName)) {
                ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, CustomFilterViewModel.FilterName, false, false);
            }
        }
    }
}
