// Working replacement for MvvmCross 3's WebBrowser plugin, Android part (Cirrious.MvvmCross.Plugins.WebBrowser.Droid):
// registers IMvxWebBrowserTask, which opens the page in the browser (an ACTION_VIEW intent on the URL).
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.WebBrowser.Droid
{
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterType<IMvxWebBrowserTask, MvxWebBrowserTask>();
        }
    }

    public class MvxWebBrowserTask : MvxAndroidTask, IMvxWebBrowserTask
    {
        public void ShowWebPage(string url)
        {
            StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
        }
    }
}
