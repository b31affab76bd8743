// Working replacement for MvvmCross 3 (Cirrious.CrossCore): the static Mvx IoC entry point.
using System;
using Cirrious.CrossCore.IoC;

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        private static MvxSimpleIoCContainer Container
        {
            // Creates the container on first use in this stub, whereas MvvmCross's Mvx expects
            // setup to have created it already.
            get { return MvxSimpleIoCContainer.Instance ?? MvxSimpleIoCContainer.Initialize(); }
        }

        public static T Resolve<T>() where T : class
        {
            return (T)Container.Resolve(typeof(T));
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            object item;
            var found = Container.TryResolve(typeof(T), out item);
            resolved = (T)item;
            return found;
        }

        public static object IocConstruct(Type type)
        {
            return Container.IoCConstruct(type);
        }

        public static void RegisterSingleton<TInterface>(TInterface service) where TInterface : class
        {
            Container.RegisterSingleton(typeof(TInterface), service);
        }

        public static void RegisterSingleton<TInterface>(Func<TInterface> serviceConstructor) where TInterface : class
        {
            Container.RegisterSingleton(typeof(TInterface), () => serviceConstructor());
        }

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Container.RegisterType(typeof(TInterface), typeof(TType));
        }
    }
}
