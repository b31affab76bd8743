// Stand-in for Mono.Android (Android.Util.IAttributeSet): the attributes of one layout XML element.
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }

        string GetAttributeName(int index);

        string GetAttributeValue(int index);

        /// <summary>The value of the attribute, or null; a null namespace matches any namespace.</summary>
        string GetAttributeValue(string namespaceURI, string name);

        bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue);
    }
}
