// Stand-in for Mono.Android (Android.Text.IEditable, AfterTextChangedEventArgs):
// what a text view's AfterTextChanged carries.
using System;
using Android.Runtime;

namespace Android.Text
{
    public interface IEditable : IJavaObject
    {
        int Length();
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
            // Null gives empty text here; Android throws NullPointerException.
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
