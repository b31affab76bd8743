/*
 * Sets up the MvvmCross Android application. The constructor fills static app-wide settings:
 * platform, logger, app type, and the version read from the package manager. The framework then
 * calls the overrides. CreateApp loads the Yoga resources and settings, registers platform
 * services in the Mvx container, hooks the process-wide unhandled-exception event and returns the
 * shared core App. The other overrides add this app's assemblies to the places where the framework
 * searches for views, view models, widgets and value converters. They also register custom binding
 * targets for the app's widgets.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Binding.Bindings.Target.Construction;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.ViewModels;
using ALBEVAN.Common.Core;
using ALBEVAN.Common.Core.Enums;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Core.Services;
using ALBEVAN.Common.Core.Services.Interfaces;
using ALBEVAN.Common.Core.Utilities;
using ALBEVAN.Common.Core.ViewModels;
using ALBEVAN.Common.Droid;
using ALBEVAN.Common.Droid.Converters;
using ALBEVAN.Common.Droid.Helpers;
using ALBEVAN.Common.Droid.Service;
using ALBEVAN.Common.Droid.Utilities;
using ALBEVAN.Common.Droid.UI.Bindings;
using ALBEVAN.Common.Droid.UI.Controls;
using PlayServicesLocation.Droid;
using SQLite.Net.Interop;
using SQLite.Net.Platform.XamarinAndroid;
using ALBEVAN.Yoga.Resources;

namespace ALBEVAN.GroupFitness.Droid
{
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
            AppRes.Platform = PlatformType.ANDROID;
            Logger.Instance = new AndroidLogger();
            AppRes.AppType = ApplicationType.LandingApp;
            // Flags of 0 ask for the basic package info only, which is enough to read the
            // VersionName that is stored in AppSettings.
            var info = applicationContext.PackageManager.GetPackageInfo(applicationContext.PackageName, 0);
            AppSettings.AppVersion = info.VersionName;
        }

        protected override IMvxApplication CreateApp()
        {
            YogaResources.Initialize();
            AppSettings.SetYogaSettings();
            // RegisterType builds a new SQLitePlatformAndroid on every resolve. The
            // AnalyticsService on the next line is a single shared instance created now.
            Mvx.RegisterType<ISQLitePlatform, SQLitePlatformAndroid>();
            Mvx.RegisterSingleton<IAnalyticsService>(new AnalyticsService());
            Mvx.RegisterType<IRunSettingsHelper, RunSettingsHelper>();

            // Passing a factory rather than an instance keeps the singleton lazy. The
            // PlayServicesLocationWatcher is only built on the first resolve of
            // IMvxLocationWatcher.
            Mvx.RegisterSingleton<IMvxLocationWatcher>(() => new PlayServicesLocationWatcher());

            AppSettings.TrackingId = "UA-XXXXXXXX-X";

            // The handler is attached here, during CreateApp, so exceptions raised before this
            // point are not reported through it.
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;

            return new ALBEVAN.Common.Core.CrossApp.App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // The same presenter object is returned to the framework and registered as
            // ICustomPresenter. Code that resolves ICustomPresenter therefore drives the presenter
            // that actually shows the views.
            var presenter = new NavigationViewPresenter();
            Mvx.RegisterSingleton<ICustomPresenter>(presenter);
            return presenter;
        }

        protected override Assembly[] GetViewModelAssemblies()
        {
            var viewmodelAssemblies = new List<Assembly>();
            // The base list is kept first so the default view-model lookup still works. The
            // assembly holding LoginViewModel is then added so its view models can be found too.
            viewmodelAssemblies.AddRange(base.GetViewModelAssemblies());
            viewmodelAssemblies.Add(typeof(LoginViewModel).Assembly);

            return viewmodelAssemblies.ToArray();
        }

        protected override Assembly[] GetViewAssemblies()
        {
            var viewAssemblies = new List<Assembly>();
            // The assembly containing SplashScreen is added after the defaults so its views can be
            // matched to their view models.
            viewAssemblies.AddRange(base.GetViewAssemblies());
            viewAssemblies.Add(typeof(SplashScreen).Assembly);

            return viewAssemblies.ToArray();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // The framework's default target factories are registered first, and the custom ones
            // below are added on top.
            base.FillTargetFactories(registry);

            // Each factory ties a property name used in bindings to a widget type. For example,
            // binding "BitmapName" on an ImageView creates an ImageBitmapBinding for that view.
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.ImageView>("BitmapName",
                                                                                           imageView =>
                                                                                           new ImageBitmapBinding(imageView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<EditTextX>("Style",
                                                                            editText =>
                                                                            new EditTextStyleBinding(editText)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TextViewX>("MvxColor",
                                                                            textView =>
                                                                            new TextViewColorBinding(textView)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TextViewX>("Crossed",
                                                                            textView =>
                                                                            new TextViewCrossedBinding(textView)));
            // TwoButtonsX has four separate targets: enabled state and text for its left and right
            // buttons. Each name is bound independently.
            registry.RegisterFactory(new MvxCustomBindingFactory<TwoButtonsX>("LeftEnabled",
                                                                              buttons =>
                                                                              new TwoButtonsLeftEnabledBinding(buttons)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TwoButtonsX>("RightEnabled",
                                                                              buttons =>
                                                                              new TwoButtonsRightEnabledBinding(buttons)));
            // "DataContext" on a LinearLayout lets a layout receive its own binding source through
            // LayoutDataContextBinding.
            registry.RegisterFactory(new MvxCustomBindingFactory<Android.Widget.LinearLayout>("DataContext",
                                                                                              layout =>
                                                                                              new LayoutDataContextBinding(layout)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TwoButtonsX>("RightButtonText",
                                                                              buttons =>
                                                                              new TwoButtonsRightTextEnabledBinding(buttons)));
            registry.RegisterFactory(new MvxCustomBindingFactory<TwoButtonsX>("LeftButtonText",
                                                                              buttons =>
                                                                              new TwoButtonsLeftTextEnabledBinding(buttons)));
            // The "SearchText" target on SearchViewX is handled by SearchViewQueryBinding.
            registry.RegisterFactory(new MvxCustomBindingFactory<SearchViewX>("SearchText",
                                                                              editText =>
                                                                              new SearchViewQueryBinding(editText)));
        }

        protected override void InitializeViewLookup()
        {
        }

        protected override IList<Assembly> AndroidViewAssemblies
        {
            get
            {
                // The list returned by the base getter is changed in place and handed back. It
                // gains the assembly of TextViewX, where the custom X widgets live.
                var assemblies = base.AndroidViewAssemblies;
                assemblies.Add(typeof(TextViewX).Assembly);
                return assemblies;
            }
        }

        protected override List<Assembly> ValueConverterAssemblies
        {
            get
            {
                var toReturn = base.ValueConverterAssemblies;

                // Value converters defined alongside BooleanVisibilityConverter become available
                // to bindings by name.
                toReturn.Add(typeof(BooleanVisibilityConverter).Assembly);

                return toReturn;
            }
        }

        private void UnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            DataManager dataManager;
            // TryResolve is used so the handler still runs when no DataManager has been
            // registered. In that case nothing is tracked.
            if (Mvx.TryResolve<DataManager>(out dataManager))
            {
                // The state is recorded under the UnhandledException analytics category's display
                // text, with an empty second argument and the exception's full text.
                dataManager.TrackState(AnalyticsCategory.UnhandledException.Display(),
                                    String.Empty,
                                    unhandledExceptionEventArgs.ExceptionObject.ToString());
            }

            throw new Exception(unhandledExceptionEventArgs.ExceptionObject.ToString(), unhandledExceptionEventArgs.ExceptionObject as Exception);
        }
    }
}
