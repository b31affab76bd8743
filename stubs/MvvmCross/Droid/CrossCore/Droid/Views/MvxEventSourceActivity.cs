// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Droid.Views.MvxEventSourceActivity): an Activity that raises IMvxEventSourceActivity's lifecycle events.
using System;
using Android.OS;
using Cirrious.CrossCore.Core;

namespace Cirrious.CrossCore.Droid.Views
{
    /// <summary>
    /// Unlike MvvmCross, which reports every lifecycle step, this stub raises only create and
    /// destroy events.
    /// </summary>
    public abstract class MvxEventSourceActivity : Android.App.Activity, IMvxEventSourceActivity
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
