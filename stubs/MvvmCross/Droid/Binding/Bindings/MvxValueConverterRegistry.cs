// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding's value converter registry): converters by name, filled
// from assemblies as MvvmCross does: every non-abstract IMvxValueConverter with a public parameterless constructor,
// named after its type without the "ValueConverter" or "Converter" suffix.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Converters;

namespace Cirrious.MvvmCross.Binding.Bindings
{
    public interface IMvxValueConverterLookup
    {
        IMvxValueConverter Find(string converterName);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterLookup
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public IMvxValueConverter Find(string converterName)
        {
            IMvxValueConverter converter;
            return converterName != null && _converters.TryGetValue(converterName, out converter) ? converter : null;
        }

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            _converters[name] = converter;
        }

        public void Fill(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies.Distinct())
            {
                foreach (var type in assembly.GetTypes())
                {
                    if (type.IsAbstract || type.IsGenericTypeDefinition || !typeof(IMvxValueConverter).IsAssignableFrom(type)
                        || type.GetConstructor(Type.EmptyTypes) == null)
                    {
                        continue;
                    }
                    AddOrOverwrite(RemoveSuffix(type.Name), (IMvxValueConverter)Activator.CreateInstance(type));
                }
            }
        }

        private static string RemoveSuffix(string name)
        {
            foreach (var suffix in new[] { "ValueConverter", "Converter" })
            {
                if (name.EndsWith(suffix) && name.Length > suffix.Length)
                {
                    return name.Substring(0, name.Length - suffix.Length);
                }
            }
            return name;
        }
    }
}
