/*
 * Root activity that hosts a navigation drawer and keeps the slide menu's list of saved searches
 * in step with the DataManager for the activity's whole life. Other code navigates through the
 * static ChangePresentation, which packs a command, an optional view model type and an optional
 * serialized request into an intent aimed at this activity. Back presses with a single fragment on
 * the back stack go to the view model instead of the base handler.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels;

namespace ALBEVAN.Common.Droid.Views {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/SlideMenuGroupFitnessTheme")]
    public class SlideMenuView: BaseNavigationRootView {
        public SlideMenuView() {
            LayoutId = Resource.Layout.SlideMenuView;
        }

        public DrawerLayout Drawer {
            get;
            set;
        }
        
        public SlideMenuViewModel SlideMenuViewModel {
            get { return (SlideMenuViewModel)ViewModel; }
        }

        public static void ChangePresentation(Android.Content.Context context, BaseNavigationRootView.CommandType command, Type viewModelType = null, MvxViewModelRequest request = null) {
            Intent homeIntent = new Intent(context, typeof(SlideMenuView));
            // SingleTop lets an instance already on top of the task receive the intent in
            // OnNewIntent instead of a new instance being created.
            homeIntent.AddFlags(ActivityFlags.SingleTop);
            homeIntent.PutExtra(COMMAND, (int)command);
            if(viewModelType != null) {
                homeIntent.PutExtra(VIEW_MODEL_TYPE, viewModelType.AssemblyQualifiedName);
            }
            // A request is serialized only when it names a view model type; otherwise only the
            // command and any type name are sent.
            if(request != null && request.ViewModelType != null) {
                var navigationSerializer = Mvx.Resolve<IMvxNavigationSerializer>();
                var text = navigationSerializer.Serializer.SerializeObject(request);
                homeIntent.PutExtra(MVX_LAUNCH_DATA, text);
            }
            context.StartActivity(homeIntent);
        }

        private DataManager _dataManager;

        void ScheduleSaved(DBSavedSearch newData) {
            SlideMenuViewModel.AddSearch(newData);
        }

        void ScheduleDeleted(DBSavedSearch deletedData) {
            SlideMenuViewModel.RemoveSearch(deletedData);
        }

        protected override void OnCreate(Android.OS.Bundle bundle) {
            base.OnCreate(bundle);

            _dataManager = Mvx.Resolve<DataManager>();
            // These subscriptions last from OnCreate to OnDestroy, so saves and deletes reach the
            // menu even while the activity is stopped.
            _dataManager.ScheduleSaved += ScheduleSaved;
            _dataManager.ScheduleDeleted += ScheduleDeleted;

            Drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            var drawerList = FindViewById<Cirrious.MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.left_drawer);
            drawerList.Adapter = new Adapters.NavigationAdapter(this, (Cirrious.MvvmCross.Binding.Droid.BindingContext.IMvxAndroidBindingContext)BindingContext);
        }

        protected override void OnNewIntent(Intent intent) {
            // Closes an open drawer before the new navigation command is handled.
            Drawer.CloseDrawers();
            base.OnNewIntent(intent);
        }

        protected override void OnDestroy() {
            _dataManager.ScheduleSaved -= ScheduleSaved;

            _dataManager.ScheduleDeleted -= ScheduleDeleted;

            base.OnDestroy();
        }

        public override void OnBackPressed() {
            // With one entry left, the view model handles Back instead of the base popping the
            // last fragment.
            if(SupportFragmentManager.BackStackEntryCount == 1) {
                (DataContext as SlideMenuViewModel).OnBackPressed();
            } else {
                base.OnBackPressed();
            }
        }
    }
}
