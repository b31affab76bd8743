// Stand-in for Mono.Android (Android.Text.SpannableString, SpanTypes): text with spans attached to ranges.
using System.Collections.Generic;

namespace Android.Text
{
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
    }

    public class SpannableString : Java.Lang.Object
    {
        private readonly string _text;
        private readonly List<Span> _spans = new List<Span>();

        public SpannableString(string source)
        {
            _text = source;
        }

        /// <summary>
        /// Ignores the flags and skips Android's range check, which throws
        /// IndexOutOfBoundsException for a span outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            _spans.Add(new Span { What = what, Start = start, End = end });
        }

        public override string ToString()
        {
            return _text;
        }

        private class Span
        {
            public Java.Lang.Object What;
            public int Start;
            public int End;
        }
    }
}
