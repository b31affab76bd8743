// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Droid.Views): an activity that raises an event for each step of
// its lifecycle, so that MvvmCross can load its view model and follow it; and the parameters of its result events.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore.Core;

namespace Cirrious.CrossCore.Droid.Views
{
    public interface IMvxEventSourceActivity : IMvxDisposeSource
    {
        /// <summary>
        /// Only two events here; the MvvmCross interface declares one for each lifecycle step and
        /// for results.
        /// </summary>
        event EventHandler<MvxValueEventArgs<Bundle>> CreateWillBeCalled;

        event EventHandler DestroyCalled;
    }

    public class MvxStartActivityForResultParameters
    {
        public MvxStartActivityForResultParameters(Intent intent, int requestCode)
        {
            Intent = intent;
            RequestCode = requestCode;
        }

        public Intent Intent { get; private set; }

        public int RequestCode { get; private set; }
    }

    public class MvxActivityResultParameters
    {
        public MvxActivityResultParameters(int requestCode, Result resultCode, Intent data)
        {
            RequestCode = requestCode;
            ResultCode = resultCode;
            Data = data;
        }

        public int RequestCode { get; private set; }

        public Result ResultCode { get; private set; }

        public Intent Data { get; private set; }
    }
}
