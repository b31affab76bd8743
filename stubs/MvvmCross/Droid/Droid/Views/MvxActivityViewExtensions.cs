// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views.MvxActivityViewExtensions and MvxActivityAdapter):
// hooks an MvvmCross activity's lifecycle events. Before OnCreate the view model is loaded from the intent: the request
// serialized in the "MvxLaunchData" extra, else a default request for the view model the view names ([ViewModel] or
// XxxView -> XxxViewModel), through IMvxViewModelLoader (Init with the request's parameters, then Start). On destroy the
// bindings are cleared.
using System;
using Android.App;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Views
{
    public static class MvxActivityViewExtensions
    {
        public const string ExtrasKey = "MvxLaunchData";

        public static void AddEventListeners(this IMvxEventSourceActivity activity)
        {
            var androidView = activity as IMvxAndroidView;
            if (androidView == null)
            {
                return;
            }
            activity.CreateWillBeCalled += (sender, args) => androidView.OnViewCreate();
            activity.DestroyCalled += (sender, args) =>
            {
                if (androidView.BindingContext != null)
                {
                    androidView.BindingContext.ClearAllBindings();
                }
            };
        }

        public static void OnViewCreate(this IMvxAndroidView androidView)
        {
            if (androidView.ViewModel != null)
            {
                return;
            }
            var request = GetRequest(((Activity)androidView).Intent, androidView.GetType());
            if (request == null)
            {
                return;
            }
            androidView.ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null);
        }

        private static MvxViewModelRequest GetRequest(Intent intent, Type viewType)
        {
            var extraData = intent == null ? null : intent.GetStringExtra(ExtrasKey);
            if (!string.IsNullOrEmpty(extraData))
            {
                return Mvx.Resolve<IMvxNavigationSerializer>().Serializer.DeserializeObject<MvxViewModelRequest>(extraData);
            }
            var viewModelType = Mvx.Resolve<MvxAndroidViewsContainer>().GetViewModelType(viewType);
            return viewModelType == null ? null : MvxViewModelRequest.GetDefaultRequest(viewModelType);
        }
    }
}
