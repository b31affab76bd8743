// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding's MakeSafeValue extension): turns a bound value
// into one a target property of the given type accepts, and finds the property a binding names.
using System;
using System.Globalization;
using System.Reflection;

namespace Cirrious.MvvmCross.Binding.Bindings
{
    public static class MvxTypeConversion
    {
        public static object MakeSafeValue(Type targetType, object value)
        {
            if (targetType == null || targetType == typeof(object))
            {
                return value;
            }
            var underlying = Nullable.GetUnderlyingType(targetType);
            if (value == null)
            {
                return targetType.IsValueType && underlying == null ? Activator.CreateInstance(targetType) : null;
            }
            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }
            if (targetType == typeof(string))
            {
                return value.ToString();
            }
            var type = underlying ?? targetType;
            if (type.IsEnum)
            {
                var text = value as string;
                return text != null ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
            }
            return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
        }

        /// <summary>The public instance property of that name; the most derived one when a property is hidden with new.</summary>
        public static PropertyInfo FindProperty(Type type, string name)
        {
            try
            {
                return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            }
            catch (AmbiguousMatchException)
            {
                for (var current = type; current != null; current = current.BaseType)
                {
                    var property = current.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (property != null)
                    {
                        return property;
                    }
                }
                return null;
            }
        }
    }
}
