// Working replacement for MvvmCross 3's Json plugin (Cirrious.MvvmCross.Plugins.Json): registers MvxJsonConverter in the IoC.
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Json
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>
        /// Registers a new converter on every call, whereas MvvmCross's loader registers only once.
        /// </summary>
        public void EnsureLoaded()
        {
            var converter = new MvxJsonConverter();
            Mvx.RegisterSingleton<IMvxJsonConverter>(converter);
            Mvx.RegisterSingleton<IMvxTextSerializer>(converter);
        }
    }
}
