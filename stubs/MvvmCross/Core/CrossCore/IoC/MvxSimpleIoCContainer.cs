// Working replacement for MvvmCross 3 (Cirrious.CrossCore.IoC): the IoC container behind the static Mvx class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cirrious.CrossCore.IoC
{
    public class MvxSimpleIoCContainer
    {
        private readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        private readonly object _lock = new object();

        public static MvxSimpleIoCContainer Instance { get; private set; }

        /// <summary>
        /// Starts a new, empty container and makes it the one Mvx uses.
        /// </summary>
        public static MvxSimpleIoCContainer Initialize()
        {
            Instance = new MvxSimpleIoCContainer();
            return Instance;
        }

        public bool CanResolve(Type type)
        {
            lock (_lock)
            {
                return _resolvers.ContainsKey(type);
            }
        }

        public bool TryResolve(Type type, out object resolved)
        {
            Func<object> resolver;
            lock (_lock)
            {
                if (!_resolvers.TryGetValue(type, out resolver))
                {
                    resolved = null;
                    return false;
                }
            }
            resolved = resolver();
            return true;
        }

        public object Resolve(Type type)
        {
            object resolved;
            if (!TryResolve(type, out resolved))
            {
                // A failed resolve throws InvalidOperationException here, where MvvmCross throws
                // its own MvxIoCResolveException.
                throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            }
            return resolved;
        }

        public void RegisterSingleton(Type type, object theObject)
        {
            lock (_lock)
            {
                _resolvers[type] = () => theObject;
            }
        }

        public void RegisterSingleton(Type type, Func<object> theConstructor)
        {
            var lazy = new Lazy<object>(theConstructor);
            lock (_lock)
            {
                _resolvers[type] = () => lazy.Value;
            }
        }

        public void RegisterType(Type interfaceType, Type implementationType)
        {
            lock (_lock)
            {
                _resolvers[interfaceType] = () => IoCConstruct(implementationType);
            }
        }

        /// <summary>
        /// Creates the type with the public constructor that has the most parameters the container can fill.
        /// </summary>
        public object IoCConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                                   .OrderByDescending(c => c.GetParameters().Length);
            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                {
                    continue;
                }
                var arguments = parameters.Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                                          .ToArray();
                return constructor.Invoke(arguments);
            }
            throw new InvalidOperationException("Failed to construct " + type.FullName + ": no constructor whose parameters can be resolved");
        }
    }
}
