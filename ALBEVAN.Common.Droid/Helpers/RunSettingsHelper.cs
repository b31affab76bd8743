/*
 * Opens the system Wi-Fi settings screen or the location source settings screen on top of the
 * current activity, which is resolved from MvvmCross. Both start the settings activity for a
 * result with request code 1, so the calling activity gets the same code back for either screen.
 */
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using ALBEVAN.Common.Core.Services.Interfaces;

namespace ALBEVAN.Common.Droid.Helpers
{
    public class RunSettingsHelper : IRunSettingsHelper
    {
        public void RunWifiSettings()
        {
            Intent intent = new Intent(global::Android.Provider.Settings.ActionWifiSettings);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivityForResult(intent, 1);            
        }

        public void RunLocationsSettings()
        {
            Intent intent = new Intent(global::Android.Provider.Settings.ActionLocationSourceSettings);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivityForResult(intent, 1);            
        }
    }
}
