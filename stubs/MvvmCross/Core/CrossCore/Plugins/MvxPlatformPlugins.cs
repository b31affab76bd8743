// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Plugins): the table of platform plugins per plugin loader (MvvmCross's plugin manager).
using System;
using System.Collections.Generic;

namespace Cirrious.CrossCore.Plugins
{
    public static class MvxPlatformPlugins
    {
        private static readonly Dictionary<Type, Type> _plugins = new Dictionary<Type, Type>();
        private static readonly HashSet<Type> _loaded = new HashSet<Type>();
        private static readonly object _lock = new object();

        /// <summary>
        /// Makes pluginType (an IMvxPlugin with a public parameterless constructor) the platform plugin of loaderType.
        /// </summary>
        public static void Register(Type loaderType, Type pluginType)
        {
            lock (_lock)
            {
                _plugins[loaderType] = pluginType;
            }
        }

        /// <summary>
        /// Creates and loads the platform plugin registered for loaderType, once; nothing happens if none is registered.
        /// </summary>
        public static void EnsureLoaded(Type loaderType)
        {
            Type pluginType;
            lock (_lock)
            {
                if (_loaded.Contains(loaderType) || !_plugins.TryGetValue(loaderType, out pluginType))
                {
                    return;
                }
                _loaded.Add(loaderType);
            }
            var plugin = (IMvxPlugin)Activator.CreateInstance(pluginType);
            plugin.Load();
        }
    }
}
