// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Bindings.Target.Construction): the registry of target
// binding factories. A binding to (view, name) uses the factory registered for the most derived type of the view
// (the latest registration wins), else an event of that name (a command executed when it fires), else a property.
using System;
using System.Collections.Generic;
using System.Reflection;
using Cirrious.MvvmCross.Binding.Bindings;

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactory
    {
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void RegisterFactory(IMvxPluginTargetBindingFactory factory);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<string, IMvxPluginTargetBindingFactory> _lookups = new Dictionary<string, IMvxPluginTargetBindingFactory>();

        public void RegisterFactory(IMvxPluginTargetBindingFactory factory)
        {
            foreach (var supported in factory.SupportedTypes)
            {
                _lookups[Key(supported.Type, supported.Name)] = factory;
            }
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            if (target == null)
            {
                return null;
            }
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                IMvxPluginTargetBindingFactory factory;
                if (_lookups.TryGetValue(Key(type, targetName), out factory))
                {
                    var binding = factory.CreateBinding(target, targetName);
                    if (binding != null)
                    {
                        return binding;
                    }
                }
            }
            var property = MvxTypeConversion.FindProperty(target.GetType(), targetName);
            var eventInfo = target.GetType().GetEvent(targetName, BindingFlags.Public | BindingFlags.Instance);
            if (eventInfo != null && (property == null || !property.CanWrite))
            {
                return new MvxEventInfoTargetBinding(target, eventInfo);
            }
            if (property != null && property.CanWrite)
            {
                return new MvxPropertyInfoTargetBinding(target, property);
            }
            return null;
        }

        private static string Key(Type type, string name)
        {
            return type.FullName + ":" + name;
        }
    }
}
