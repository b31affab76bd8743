/*
 * Declares two contracts: one that registers a fragment host for a view-model type or clears those
 * registrations, and one that a host implements to show a request or close on a hint.
 */
using System;
using Android.Support.V4.App;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Droid.Helpers
{
    public interface ICustomPresenter
    {
        void Register(Type viewModelType, IFragmentHost host);

        void ClearRegistration();
    }

    public interface IFragmentHost
    {
        bool Show(object request);
        bool Close(MvxClosePresentationHint hint);
    }
}
