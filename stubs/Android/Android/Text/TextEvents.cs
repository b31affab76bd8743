// Stand-in for Mono.Android (Android.Text.IEditable, TextChangedEventArgs, AfterTextChangedEventArgs):
// what a text view's text-changed events carry.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Text
{
    public interface IEditable : IJavaObject
    {
        int Length();
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; private set; }

        public int Start { get; private set; }

        public int BeforeCount { get; private set; }

        public int AfterCount { get; private set; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; private set; }
    }

    /// <summary>The editable text a text view hands to AfterTextChanged.</summary>
    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        private readonly string _text;

        public SpannableStringBuilder(string text)
        {
            _text = text ?? string.Empty;
        }

        public int Length()
        {
            return _text.Length;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
