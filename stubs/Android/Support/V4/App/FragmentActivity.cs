// Stand-in for the Android support library (Android.Support.V4.App.FragmentActivity): an activity whose
// SupportFragmentManager follows its lifecycle; the back key pops the fragment back stack before finishing.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentActivity()
        {
        }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public FragmentManager SupportFragmentManager
        {
            get { return _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this, null)); }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The saved bundle is not used to restore fragments, unlike the support library, which
            // rebuilds them from the state it saved.
            SupportFragmentManager.MoveToState(Fragment.FragmentState.Created);
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.ActivityCreated);
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.Started);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.Resumed);
        }

        protected override void OnPause()
        {
            base.OnPause();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.Started);
        }

        protected override void OnStop()
        {
            base.OnStop();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.ActivityCreated);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            SupportFragmentManager.MoveToState(Fragment.FragmentState.Initializing);
        }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
            {
                Finish();
            }
        }
    }
}
