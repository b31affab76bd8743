// Working replacement for MvvmCross 3's WebBrowser plugin (Cirrious.MvvmCross.Plugins.WebBrowser): loads the platform plugin registered in MvxPlatformPlugins.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded(typeof(PluginLoader));
        }
    }
}
