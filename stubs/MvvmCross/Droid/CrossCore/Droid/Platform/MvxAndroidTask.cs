// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Droid.Platform.MvxAndroidTask): a plugin task that starts
// an intent from the top activity (or the application context when there is none).
using Android.App;
using Android.Content;

namespace Cirrious.CrossCore.Droid.Platform
{
    public abstract class MvxAndroidTask
    {
        protected void StartActivity(Intent intent)
        {
            IMvxAndroidCurrentTopActivity topActivity;
            var activity = Mvx.TryResolve(out topActivity) ? topActivity.Activity : null;
            if (activity == null)
            {
                intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
                return;
            }
            activity.StartActivity(intent);
        }
    }
}
