using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Droid.Views;

namespace ALBEVAN.GroupFitness.Droid
{
    /// <summary>
    /// The launcher: shows the splash while the Setup initializes MvvmCross, then the app's first view.
    /// </summary>
    [Activity(MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/AppIcon", Theme = "@style/SplashThemeNoAnimation")]
    public class SplashScreen : MvxSplashScreenActivity
    {
        /// <summary>
        /// The layout id comes from the ALBEVAN.Yoga.Droid resource class, not this namespace.
        /// </summary>
        public SplashScreen()
            : base(ALBEVAN.Yoga.Droid.Resource.Layout.SplashScreen)
        {
        }
    }
}
