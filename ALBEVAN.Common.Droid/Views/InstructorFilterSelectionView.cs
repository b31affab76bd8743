/*
 * Fragment for picking instructors from a searchable list, built on the base filter selection
 * wiring. While started, it hides the keyboard and scrolls to the matching item when the view
 * model raises ItemClick. It also hides the footer buttons whenever the main layout reports the
 * soft keyboard as shown. Both handlers are attached in OnStart and detached in OnStop.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Binding.ExtensionMethods;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.UI;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.Views {
    [ViewModel(typeof(InstructorFilterSelectionViewModel))]
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    public class InstructorFilterSelectionView: FilterSelectionView {
        public InstructorFilterSelectionView(): base(Resource.Layout.InstructorFilterSelectionView) {
        }

        public InstructorFilterSelectionViewModel InstructorFilterSelectionViewModel {
            get { return (InstructorFilterSelectionViewModel)ViewModel; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            ListView = view.FindViewById<MvxListView>(Resource.Id.filter_listview);

            ActionBarHelper.SetScheduleActionBarTitle(((AppCompatActivity)Activity).SupportActionBar, AppRes.FilterSelectionViewModel.SearchInstructor, false, true);

            return view;
        }

        /// <summary>
        /// The sender is looked up in the list's items source. A result of -1 means it is not
        /// there, and no scroll happens.
        /// </summary>
        private void InstructorFilterSelectionViewModelOnItemClick(object sender, EventArgs eventArgs) {
            EditText editTextSearch = View.FindViewById<EditText>(Resource.Id.search_text);
            var inputManager = (InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService);
            inputManager.HideSoftInputFromWindow(editTextSearch.WindowToken, HideSoftInputFlags.None);

            int pos = this.ListView.ItemsSource.GetPosition(sender);
            if (pos != -1) {
                // Posting puts the scroll on the list's message queue, so it runs after the
                // UI-thread work now in progress.
                ListView.Post(() => ListView.SmoothScrollToPosition(pos));
            }
        }

        public override void OnStart() {
            base.OnStart();
            InstructorFilterSelectionViewModel.ItemClick += InstructorFilterSelectionViewModelOnItemClick;

			var container = View.FindViewById<MeasuredRelativeLayout>(Resource.Id.main_layout);
			container.KeyboardStateChanged += MainLayoutOnKeyboardStateChanged;
        }

		private void MainLayoutOnKeyboardStateChanged(object sender, KeyboardEventArgs e) {
			TwoButtonsX footer = View.FindViewById<TwoButtonsX>(Resource.Id.buttons);

			if(footer != null) {
				// The footer is gone while the keyboard shows and visible again once it hides. A
				// layout without the buttons view is left alone.
				footer.Visibility = e.IsShown ? ViewStates.Gone : ViewStates.Visible;
			}
		}

		public override void OnStop() {
			// The container is looked up again rather than stored, so it must still be findable in
			// View when the fragment stops.
			MeasuredRelativeLayout container = View.FindViewById<MeasuredRelativeLayout>(Resource.Id.main_layout);
			container.KeyboardStateChanged -= MainLayoutOnKeyboardStateChanged;

			base.OnStop();
            InstructorFilterSelectionViewModel.ItemClick -= InstructorFilterSelectionViewModelOnItemClick;
        }

        public override void OnDestroyView() {
            base.OnDestroyView();
        }
    }
}
