// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Droid.Platform): the activity on top of the app's back stack,
// as the Android host (AndroidHost) keeps it.
using System.Linq;
using Android.App;

namespace Cirrious.CrossCore.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity
        {
            get { return AndroidHost.Activities.LastOrDefault(a => !a.IsFinishing) ?? AndroidHost.TopActivity; }
        }
    }
}
