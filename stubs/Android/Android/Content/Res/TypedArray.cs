// Stand-in for Mono.Android (Android.Content.Res.TypedArray): the values of a styleable's attributes in a layout
// element; index i is the attribute whose id is styleable[i], found by its entry name in the element's attributes.
using System;
using System.Globalization;
using Android.Util;

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        private readonly Resources _resources;
        private readonly string[] _values;

        internal TypedArray(Resources resources, IAttributeSet set, int[] attrs)
        {
            _resources = resources;
            _values = new string[attrs == null ? 0 : attrs.Length];
            if (set == null)
            {
                return;
            }
            for (var i = 0; i < _values.Length; i++)
            {
                string name;
                if (!resources.TryGetEntryName(attrs[i], out name))
                {
                    continue;
                }
                for (var j = 0; j < set.AttributeCount; j++)
                {
                    var attributeName = set.GetAttributeName(j);
                    var colon = attributeName.IndexOf(':');
                    // Values come only from attributes written on the element, matched by name
                    // after any prefix before a colon. Android also fills in values from styles
                    // and the theme.
                    if ((colon >= 0 ? attributeName.Substring(colon + 1) : attributeName) == name)
                    {
                        _values[i] = set.GetAttributeValue(j);
                        break;
                    }
                }
            }
        }

        public string GetString(int index)
        {
            var value = Raw(index);
            if (value != null && value.StartsWith("@string/", StringComparison.Ordinal))
            {
                var id = _resources.GetIdentifier(value, "string", null);
                return id == 0 ? value : _resources.GetString(id);
            }
            return value;
        }

        public bool GetBoolean(int index, bool defValue)
        {
            bool result;
            return bool.TryParse(GetString(index), out result) ? result : defValue;
        }

        public void Recycle()
        {
        }

        private string Raw(int index)
        {
            return index >= 0 && index < _values.Length ? _values[index] : null;
        }
    }
}
