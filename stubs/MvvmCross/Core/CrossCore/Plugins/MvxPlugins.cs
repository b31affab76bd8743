// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Plugins): plugin, plugin loader and bootstrap action types.
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    /// <summary>
    /// Loads the plugin of TPluginLoader when the setup runs its bootstrap actions.
    /// </summary>
    public class MvxPluginBootstrapAction<TPluginLoader> : IMvxBootstrapAction
        where TPluginLoader : IMvxPluginLoader, new()
    {
        public virtual void Run()
        {
            new TPluginLoader().EnsureLoaded();
        }
    }

    /// <summary>
    /// Makes TPlatformPlugin the platform plugin of TPluginLoader, then loads it.
    /// </summary>
    public class MvxLoaderPluginBootstrapAction<TPluginLoader, TPlatformPlugin> : IMvxBootstrapAction
        where TPluginLoader : IMvxPluginLoader, new()
        where TPlatformPlugin : IMvxPlugin
    {
        public virtual void Run()
        {
            MvxPlatformPlugins.Register(typeof(TPluginLoader), typeof(TPlatformPlugin));
            new TPluginLoader().EnsureLoaded();
        }
    }
}
