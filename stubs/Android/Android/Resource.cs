// Stand-in for Mono.Android (Android.Resource): the framework's resource ids (attributes, layouts, ids).
using System.Reflection;

namespace Android
{
    /// <summary>
    /// Only a handful of framework ids exist here, where Mono.Android defines them all;
    /// GetFrameworkId matches names ignoring case and underscores and gives 0 for any name that is
    /// absent.
    /// </summary>
    public sealed class Resource
    {
        private Resource()
        {
        }

        /// <summary>The framework id named "@android:type/name", or 0.</summary>
        internal static int GetFrameworkId(string defType, string name)
        {
            var nested = defType == "attr" ? "Attribute" : char.ToUpperInvariant(defType[0]) + defType.Substring(1);
            var type = typeof(Resource).GetNestedType(nested);
            if (type == null)
            {
                return 0;
            }
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (string.Equals(field.Name.Replace("_", string.Empty), name.Replace("_", string.Empty), System.StringComparison.OrdinalIgnoreCase))
                {
                    return (int)field.GetValue(null);
                }
            }
            return 0;
        }

        public sealed class Attribute
        {
            public const int StateEnabled = 16842910;
            public const int StatePressed = 16842919;

            private Attribute()
            {
            }
        }

        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Empty = 16908292;
            public const int List = 16908298;
            public const int Text1 = 16908308;

            private Id()
            {
            }
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SelectDialogItem = 17367057;

            private Layout()
            {
            }
        }
    }
}
