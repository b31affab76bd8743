/*
 * Bootstrap action that has MvvmCross load the Location plugin through its PluginLoader.
 */
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Location;

namespace ALBEVAN.Common.Droid.Bootstrap
{
    public class LocationPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {

    }
}
