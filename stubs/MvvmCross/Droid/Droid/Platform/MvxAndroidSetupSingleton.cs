// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetupSingleton): creates the app's
// setup, the class named "Setup" that derives from MvxAndroidSetup in the loaded assemblies, with the application
// context, and initializes it once.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace Cirrious.MvvmCross.Droid.Platform
{
    /// <summary>
    /// Both members take the same static lock. EnsureInitialized relies on _setup, so
    /// EnsureSingletonAvailable must run first. A Setup missing from the loaded assemblies throws
    /// InvalidOperationException. If Initialize throws, it is not retried, because _initialized is
    /// set before the call.
    /// </summary>
    public class MvxAndroidSetupSingleton
    {
        private static readonly object _lock = new object();
        private static MvxAndroidSetupSingleton _instance;

        private MvxAndroidSetup _setup;
        private bool _initialized;

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new MvxAndroidSetupSingleton();
                    _instance._setup = CreateSetup(applicationContext);
                }
                return _instance;
            }
        }

        public void EnsureInitialized()
        {
            lock (_lock)
            {
                if (_initialized)
                {
                    return;
                }
                _initialized = true;
                _setup.Initialize();
            }
        }

        private static MvxAndroidSetup CreateSetup(Context applicationContext)
        {
            var setupType = AppDomain.CurrentDomain.GetAssemblies()
                                     .Where(a => !a.IsDynamic)
                                     .SelectMany(SafeGetTypes)
                                     .FirstOrDefault(t => t.Name == "Setup" && !t.IsAbstract && typeof(MvxAndroidSetup).IsAssignableFrom(t));
            if (setupType == null)
            {
                throw new InvalidOperationException("Could not find a Setup class for the application");
            }
            return (MvxAndroidSetup)Activator.CreateInstance(setupType, applicationContext);
        }

        private static Type[] SafeGetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
