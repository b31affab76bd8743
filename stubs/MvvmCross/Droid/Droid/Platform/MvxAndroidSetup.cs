// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Droid.Platform.MvxAndroidSetup): starts MvvmCross on Android.
// Initialize runs, once: trace, IoC, the top-activity tracker, the Json plugin, the platform plugins (Location,
// PhoneCall, WebBrowser) and the bootstrap actions of the setup's and app's assemblies, CreateApp and the app's
// Initialize, the view presenter and dispatcher, the view-model loader and navigation serializer, the view and
// view-model assemblies, the value converters, the target binding factories and the view lookup.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Droid.Platform;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding.Bindings;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Binding.Droid.Target;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        private IMvxApplication _application;

        protected MvxAndroidSetup(Context applicationContext)
        {
        }

        public virtual void Initialize()
        {
            if (MvxSimpleIoCContainer.Instance == null)
            {
                MvxSimpleIoCContainer.Initialize();
            }
            Mvx.RegisterSingleton<IMvxTrace>(CreateDebugTrace());
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());

            Cirrious.MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
            MvxPlatformPlugins.Register(typeof(Cirrious.MvvmCross.Plugins.Location.PluginLoader), typeof(Cirrious.MvvmCross.Plugins.Location.Droid.Plugin));
            MvxPlatformPlugins.Register(typeof(Cirrious.MvvmCross.Plugins.PhoneCall.PluginLoader), typeof(Cirrious.MvvmCross.Plugins.PhoneCall.Droid.Plugin));
            MvxPlatformPlugins.Register(typeof(Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader), typeof(Cirrious.MvvmCross.Plugins.WebBrowser.Droid.Plugin));
            PerformBootstrapActions();
            // The view models resolve IMvxPhoneCallTask, and the app has no bootstrap action for it.
            Cirrious.MvvmCross.Plugins.PhoneCall.PluginLoader.Instance.EnsureLoaded();

            _application = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(_application);
            _application.Initialize();

            var presenter = CreateViewPresenter();
            Mvx.RegisterSingleton<IMvxAndroidViewPresenter>(presenter);
            var dispatcher = new MvxAndroidViewDispatcher(presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            Mvx.RegisterSingleton<IMvxNavigationSerializer>(new MvxNavigationSerializer(Mvx.Resolve<IMvxTextSerializer>()));

            var viewsContainer = new MvxAndroidViewsContainer();
            viewsContainer.AddViewAssemblies(GetViewAssemblies());
            viewsContainer.AddViewModelAssemblies(GetViewModelAssemblies());
            Mvx.RegisterSingleton<MvxAndroidViewsContainer>(viewsContainer);

            var converters = new MvxValueConverterRegistry();
            converters.Fill(ValueConverterAssemblies);
            Mvx.RegisterSingleton<IMvxValueConverterLookup>(converters);
            var targetFactories = new MvxTargetBindingFactoryRegistry();
            FillTargetFactories(targetFactories);
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targetFactories);
            // Loads the assemblies whose view classes the layouts name.
            var androidViewAssemblies = AndroidViewAssemblies;

            InitializeViewLookup();
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxTrace CreateDebugTrace()
        {
            return new MvxDebugTrace();
        }

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter()
        {
            return new MvxAndroidViewPresenter();
        }

        protected virtual Assembly[] GetViewModelAssemblies()
        {
            return _application == null ? new Assembly[0] : new[] { _application.GetType().Assembly };
        }

        protected virtual Assembly[] GetViewAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        /// <summary>Assemblies whose views the layouts name (the stand-in's LayoutInflater finds them once loaded).</summary>
        protected virtual IList<Assembly> AndroidViewAssemblies
        {
            get { return new List<Assembly> { typeof(Android.Views.View).Assembly, typeof(MvxAndroidSetup).Assembly, GetType().Assembly }; }
        }

        protected virtual List<Assembly> ValueConverterAssemblies
        {
            get
            {
                var toReturn = new List<Assembly>();
                toReturn.AddRange(GetViewModelAssemblies());
                toReturn.AddRange(GetViewAssemblies());
                return toReturn;
            }
        }

        /// <summary>The Android target bindings MvvmCross registers: TextView Text, View Click, CompoundButton Checked.</summary>
        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.TextView>("Text", textView => new MvxTextViewTextTargetBinding(textView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Views.View>("Click", view => new MvxViewClickBinding(view)));
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.CompoundButton>("Checked", button => new MvxCompoundButtonCheckedTargetBinding(button)));
        }

        /// <summary>Pairs the view assemblies' activities with their view models.</summary>
        protected virtual void InitializeViewLookup()
        {
            Mvx.Resolve<MvxAndroidViewsContainer>().AddAll();
        }

        /// <summary>Runs every IMvxBootstrapAction of the setup's assembly, the view assemblies and the assemblies the setup's assembly references.</summary>
        private void PerformBootstrapActions()
        {
            var assemblies = new List<Assembly> { GetType().Assembly };
            assemblies.AddRange(GetViewAssemblies());
            foreach (var name in GetType().Assembly.GetReferencedAssemblies())
            {
                try
                {
                    assemblies.Add(Assembly.Load(name));
                }
                catch (Exception)
                {
                }
            }
            var actionTypes = assemblies.Distinct()
                                        .SelectMany(SafeGetTypes)
                                        .Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(IMvxBootstrapAction).IsAssignableFrom(t)
                                                    && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (var actionType in actionTypes)
            {
                ((IMvxBootstrapAction)Activator.CreateInstance(actionType)).Run();
            }
        }

        private static IEnumerable<Type> SafeGetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    /// <summary>The default trace: lines on the debug output.</summary>
    public class MvxDebugTrace : IMvxTrace
    {
        public void Trace(MvxTraceLevel level, string tag, string message)
        {
            System.Diagnostics.Debug.WriteLine(tag + ": " + level + ": " + message);
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            Trace(level, tag, string.Format(message, args));
        }
    }
}
