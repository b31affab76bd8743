// Stand-in for the Android support library (Android.Support.V7.App.AppCompatActivity and the older ActionBarActivity):
// a fragment activity with a support action bar.
using System;
using Android.Runtime;
using Android.Support.V4.App;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        private ActionBar _supportActionBar;

        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ActionBar SupportActionBar
        {
            get { return _supportActionBar ?? (_supportActionBar = new ActionBar(this)); }
        }
    }

    public class ActionBarActivity : AppCompatActivity
    {
        public ActionBarActivity()
        {
        }

        protected ActionBarActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
