// Stand-in for Mono.Android (Android.Net.Uri): a parsed URI string with its scheme.
namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        public abstract string Scheme { get; }

        private sealed class StringUri : Uri
        {
            private readonly string _value;

            public StringUri(string value)
            {
                _value = value;
            }

            public override string Scheme
            {
                get
                {
                    // Takes the text before the first colon wherever it falls, whereas Android
                    // stops looking at a /, ? or # first.
                    var colon = _value.IndexOf(':');
                    return colon > 0 ? _value.Substring(0, colon) : null;
                }
            }

            public override string ToString()
            {
                return _value;
            }
        }
    }
}
