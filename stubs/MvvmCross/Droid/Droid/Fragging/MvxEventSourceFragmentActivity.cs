// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Fragging.MvxEventSourceFragmentActivity): a support FragmentActivity that raises IMvxEventSourceActivity's lifecycle events.
using System;
using Android.OS;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Views;

namespace Cirrious.MvvmCross.Droid.Fragging
{
    /// <summary>
    /// Unlike MvvmCross, which reports every lifecycle step, this stub raises only create and
    /// destroy events.
    /// </summary>
    public abstract class MvxEventSourceFragmentActivity : Android.Support.V4.App.FragmentActivity, IMvxEventSourceActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            CreateWillBeCalled.Raise(this, bundle);
            base.OnCreate(bundle);
        }

        protected override void OnDestroy()
        {
            DestroyCalled.Raise(this);
            base.OnDestroy();
        }

        public event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;

        public event EventHandler DestroyCalled;
    }
}
