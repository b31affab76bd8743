/*
 * Base fragment for the filter selection screens. It holds the list view and a DataManager, and
 * attaches a FilterSelectionAdapter whenever a subclass assigns the list. While the fragment is
 * started, it forwards each saved schedule from the DataManager to the view model.
 */
using Android.App;
using Android.Content.PM;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Entity.DB;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.ViewModels.CustomFilter;
using ALBEVAN.Common.Droid.Adapters;

namespace ALBEVAN.Common.Droid.Views {
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.AppCompat.Light")]
    public class FilterSelectionView: BaseFragmentView {
        MvxListView _listView;
        DataManager _dataManager;

        public FilterSelectionView(int layoutId): base(layoutId) {
            // Uses the registered DataManager when one can be resolved; otherwise it creates one
            // through AppSettings.
            if(!Mvx.TryResolve(out _dataManager)) {
                _dataManager = AppSettings.CreateDataManager();
            }
        }

        protected MvxListView ListView {
            get { return _listView; }
            set {
                _listView = value;
                // Assigning null clears the field and leaves any adapter untouched.
                if(_listView != null) {
                    _listView.Adapter = new FilterSelectionAdapter(Activity, (IMvxAndroidBindingContext)BindingContext);
                }
            }
        }
        
        public override void OnStart() {
            base.OnStart();

            // Subscribed in OnStart and removed in OnStop, so saves raised while the fragment is
            // stopped are not forwarded.
            _dataManager.ScheduleSaved += ScheduleSaved;
        }

        /// <summary>
        /// The view model must derive from BaseFilterSelectionViewModel, or this cast fails.
        /// </summary>
        void ScheduleSaved(DBSavedSearch newData) {
            ((BaseFilterSelectionViewModel)ViewModel).ScheduleSaved(newData);
        }

        public override void OnStop() {
            base.OnStop();

            _dataManager.ScheduleSaved -= ScheduleSaved;
        }

    }
}
