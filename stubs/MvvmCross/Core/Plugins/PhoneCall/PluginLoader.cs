// Working replacement for MvvmCross 3's PhoneCall plugin (Cirrious.MvvmCross.Plugins.PhoneCall): loads the platform plugin registered in MvxPlatformPlugins.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.PhoneCall
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded(typeof(PluginLoader));
        }
    }
}
