// Stand-in for the attribute set Android's LayoutInflater hands to a view's constructor: the attributes
// of one element of a layout file, read from the XML (System.Xml.Linq).
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Util
{
    public class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

        private readonly XAttribute[] _attributes;

        public XmlAttributeSet(XElement element)
        {
            Element = element;
            _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
        }

        /// <summary>The layout element these attributes belong to.</summary>
        public XElement Element { get; private set; }

        public int AttributeCount
        {
            get { return _attributes.Length; }
        }

        public string GetAttributeName(int index)
        {
            return _attributes[index].Name.LocalName;
        }

        public string GetAttributeValue(int index)
        {
            return _attributes[index].Value;
        }

        public string GetAttributeValue(string namespaceURI, string name)
        {
            var attribute = _attributes.FirstOrDefault(a => a.Name.LocalName == name
                && (namespaceURI == null || a.Name.NamespaceName == namespaceURI));
            return attribute == null ? null : attribute.Value;
        }

        public bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue)
        {
            var value = GetAttributeValue(namespaceURI, attribute);
            bool result;
            return value != null && bool.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Resolves "@+id/name", "@id/name", "@drawable/name", "@android:id/name" to its resource id
        /// (0 when the app's Resource class does not have it).
        /// </summary>
        public static int ResolveResourceId(Context context, string reference, string defType)
        {
            var slash = reference.IndexOf('/');
            var name = slash >= 0 ? reference.Substring(slash + 1) : reference;
            var prefix = slash >= 0 ? reference.Substring(0, slash) : string.Empty;
            if (prefix.Contains("android:"))
            {
                // Framework references resolve only against the few constants in this stub's
                // Resource class and give 0 for the rest, while Android knows every framework id.
                return Android.Resource.GetFrameworkId(defType, name);
            }
            var colon = prefix.IndexOf(':');
            if (colon >= 0)
            {
                defType = prefix.Substring(colon + 1);
            }
            else if (prefix.Length > 1)
            {
                defType = prefix.Substring(1).TrimStart('+');
            }
            var resources = context != null ? context.Resources : Android.App.Application.Context.Resources;
            var package = context != null ? context.PackageName : Android.App.Application.Context.PackageName;
            return resources.GetIdentifier(name, defType, package);
        }

        /// <summary>A layout_width/height value: match_parent -1, wrap_content -2, "12dp" 12.</summary>
        public static int ParseDimension(string value)
        {
            if (string.IsNullOrEmpty(value) || value == "wrap_content")
            {
                return -2;
            }
            if (value == "match_parent" || value == "fill_parent")
            {
                return -1;
            }
            // Keeps the leading number and drops the unit with no density scaling, so "12dp",
            // "12sp" and "12px" all give 12 and "12.7dp" gives 12, where Android converts each
            // unit to pixels.
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            double number;
            return double.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (int)number : -2;
        }

        /// <summary>A text attribute's value, "@string/name" looked up in the resources.</summary>
        public static string ResolveText(Context context, string value)
        {
            if (value == null || !value.StartsWith("@string/"))
            {
                return value;
            }
            var id = ResolveResourceId(context, value, "string");
            var resources = context != null ? context.Resources : Android.App.Application.Context.Resources;
            return id == 0 ? value.Substring("@string/".Length) : resources.GetString(id);
        }
    }
}
