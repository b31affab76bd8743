// Working replacement for MvvmCross 3's Location plugin (Cirrious.MvvmCross.Plugins.Location): loads the platform plugin registered in MvxPlatformPlugins.
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Location
{
    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded(typeof(PluginLoader));
        }
    }
}
