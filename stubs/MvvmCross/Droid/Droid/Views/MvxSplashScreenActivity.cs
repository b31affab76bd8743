// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Views.MvxSplashScreenActivity): the launcher activity.
// It shows its splash layout, creates and initializes the app's Setup (MvxAndroidSetupSingleton), then starts the app
// (IMvxAppStart.Start shows the first view model) and finishes itself behind the first view.
using Android.App;
using Android.OS;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Droid.Views
{
    public abstract class MvxSplashScreenActivity : Activity
    {
        private readonly int _resourceId;
        private bool _started;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_started)
            {
                return;
            }
            _started = true;
            RunOnUiThread(TriggerFirstNavigate);
        }

        protected virtual void TriggerFirstNavigate()
        {
            Mvx.Resolve<IMvxAppStart>().Start();
            Finish();
        }
    }
}
