// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views): the presenter that shows a view model by starting
// the activity found for it, with the request serialized into the intent's "MvxLaunchData" extra, and closes the top
// activity for a close hint; and the dispatcher that hands ShowViewModel/ChangePresentation to it on the UI thread.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Views
{
    /// <summary>
    /// The dispatcher runs each show or close request on the main looper thread, where the
    /// presenter starts an activity or finishes the top one.
    /// </summary>
    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);

        void ChangePresentation(MvxPresentationHint hint);
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        public Activity Activity
        {
            get { return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity; }
        }

        public virtual void Show(MvxViewModelRequest request)
        {
            var viewType = Mvx.Resolve<MvxAndroidViewsContainer>().GetViewType(request.ViewModelType);
            if (viewType == null)
            {
                throw new InvalidOperationException("View not found for " + request.ViewModelType);
            }
            var intent = new Intent(Application.Context, viewType);
            intent.PutExtra(MvxActivityViewExtensions.ExtrasKey, Mvx.Resolve<IMvxNavigationSerializer>().Serializer.SerializeObject(request));
            intent.AddFlags(ActivityFlags.NewTask);
            Show(intent);
        }

        protected virtual void Show(Intent intent)
        {
            var activity = Activity;
            // With no known top activity the intent is started from the application context, where
            // MvvmCross only logs a warning and starts nothing.
            if (activity == null)
            {
                Application.Context.StartActivity(intent);
                return;
            }
            activity.StartActivity(intent);
        }

        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
            var closeHint = hint as MvxClosePresentationHint;
            if (closeHint != null)
            {
                Close(closeHint.ViewModelToClose);
            }
        }

        public virtual void Close(IMvxViewModel viewModel)
        {
            var activity = Activity;
            var view = activity as IMvxView;
            if (view != null && view.ViewModel == viewModel)
            {
                activity.Finish();
            }
        }
    }

    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool RequestMainThreadAction(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(action);
            }
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
        }
    }
}
