/*
 * Base fragment for MvvmCross screens that inflates a bound layout given by id and rebuilds its
 * view model from saved state. OnSaveInstanceState stores the view model's type name, its state
 * when it implements IRestorableViewModel, and the FilterOptions.IsDirty flag; OnCreateView reads
 * them back through RestoreViewModel before binding. OnResume and OnPause add a connection check,
 * screen tracking and lifecycle data collection around the time the fragment is shown.
 */
using System;
using Android.OS;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core.Models;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.Views
{
	public class BaseFragmentView : MvxFragment
    {
		/// <summary>
		/// The layout id is inflated with bindings on every OnCreateView.
		/// </summary>
		public BaseFragmentView(int layoutId)
		{
			LayoutId = layoutId;
		}

        // So we can access it from a derived class.
		public int LayoutId { get; set; }

        #region "MvvmCross"

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// If the ViewModel is NULL it means the application has been killed.
			// So we need to restore it manually
			if (savedInstanceState != null) {
				// Any non-null bundle replaces the current view model, and this happens before
				// base.OnCreateView and the binding inflate so both see the restored one.
				ViewModel = RestoreViewModel (savedInstanceState);
			} 

			base.OnCreateView (inflater, container, savedInstanceState);

            StopwatchHelper.Start("OnCreateView", GetType().ToString());
			// Only the inflate is timed, under the "OnCreateView" key and tagged with the concrete
			// fragment type.
			var view = this.BindingInflate(LayoutId, null);

            StopwatchHelper.Stop("OnCreateView");
		    return view;
		}

		public override void OnSaveInstanceState (Android.OS.Bundle outState)
		{
			var jsonConverter = Mvx.Resolve<IMvxJsonConverter> ();

			// To restore MvxViewModel
			outState.PutString("ViewModelType", ViewModel.GetType().FullName);

			// To restore IRestorableViewModel
			if (ViewModel is IRestorableViewModel) {
                // State and IsDirty are saved only for view models that implement
                // IRestorableViewModel.
                var state = (ViewModel as IRestorableViewModel).GetState();
				outState.PutString ("SavedState", state);
				outState.PutBoolean ("IsDirty", FilterOptions.IsDirty);
			}

			base.OnSaveInstanceState (outState);
		}

        public override void OnResume ()
        {
            // Both casts below require the view model to derive from BaseViewModel.
            base.OnResume ();

            // Network state check
            ((BaseViewModel)ViewModel).CheckConnection();

            // Analytics
            ((BaseViewModel)ViewModel).TrackScreenView(GetType().Name);

            // Omniture
            Com.Adobe.Mobile.Config.CollectLifecycleData();
        }

        public override void OnPause()
        {
            base.OnPause();

            // End Omniture tracking.
            Com.Adobe.Mobile.Config.PauseCollectingLifecycleData();
        }

		/// <summary>
		/// Restores the view model.
		/// </summary>
		/// <returns>The view model.</returns>
		/// <param name="savedInstanceState">Saved instance state.</param>
		private IMvxViewModel RestoreViewModel(Bundle savedInstanceState)
		{
			IMvxViewModel viewModel = null;

			var jsonConverter = Mvx.Resolve<IMvxJsonConverter> ();

			Type viewModelType = null;
			string fullViewModelType = savedInstanceState.GetString("ViewModelType");

			if (!string.IsNullOrEmpty(fullViewModelType)) {
				// Only the full name was saved, so the assembly name is appended; only view model
				// types in ALBEVAN.Common.Core can be rebuilt this way.
				viewModelType = Type.GetType(string.Format("{0}, ALBEVAN.Common.Core", fullViewModelType));
				// Requires a public parameterless constructor on the view model type.
				viewModel = (MvxViewModel)Activator.CreateInstance(viewModelType);

				if (viewModel is IRestorableViewModel) {
					(viewModel as IRestorableViewModel).RestoreSavedState(savedInstanceState.GetString("SavedState"));
				}
			}

			// Read even when no flag was saved; GetBoolean then returns false, which resets
			// IsDirty.
			FilterOptions.IsDirty = savedInstanceState.GetBoolean ("IsDirty");

			return viewModel;
		}

		#endregion
    }
}
