using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.Plugins.WebBrowser.Droid;

namespace ALBEVAN.GroupFitness.Core.Droid.Bootstrap
{
    /// <summary>
    /// Empty on purpose; the generic base loads the Droid WebBrowser plugin during setup.
    /// </summary>
    public class WebBrowserPluginBootstrap
        : MvxLoaderPluginBootstrapAction<PluginLoader, Plugin>
    {
    }
}
