// Stand-in for Mono.Android (Android.Widget.TextView): a view that keeps its text, hint, colour, size,
// font and flags; setting the text raises AfterTextChanged as typing does;
// a tap on a phone number linked by android:autoLink opens it.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;
        private Java.Lang.Object _textFormatted;
        private bool _autoLinkPhone;

        public TextView(Context context)
            : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            if (attrs != null)
            {
                _text = XmlAttributeSet.ResolveText(context, attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "text")) ?? string.Empty;
                Hint = XmlAttributeSet.ResolveText(context, attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "hint"));
                var autoLink = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "autoLink") ?? string.Empty;
                _autoLinkPhone = autoLink.Contains("phone") || autoLink.Contains("all");
            }
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public virtual string Text
        {
            get { return _text; }
            set { SetText(value, null); }
        }

        /// <summary>The styled text (e.g. a SpannableString) last set, or the plain text.</summary>
        public Java.Lang.Object TextFormatted
        {
            get { return _textFormatted ?? new Java.Lang.String(_text); }
            set { SetText(value == null ? null : value.ToString(), value); }
        }

        public string Hint { get; set; }

        public PaintFlags PaintFlags { get; set; }

        public Typeface Typeface { get; set; }

        public IMovementMethod MovementMethod { get; set; }

        public float TextSize { get; private set; }

        public ComplexUnitType TextSizeUnit { get; private set; }

        public int CurrentTextColor { get; private set; }

        public ColorStateList TextColors { get; private set; }

        /// <summary>
        /// This is null until set here; Android always returns four entries, with null where no
        /// drawable is set.
        /// </summary>
        public Drawable[] CompoundDrawables { get; private set; }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
            // Android's setTextColor(int) makes TextColors a one-colour list rather than null.
            TextColors = null;
        }

        public void SetTextColor(ColorStateList colors)
        {
            TextColors = colors;
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSizeUnit = unit;
            // The size is kept in the given unit here; Android's TextSize returns it converted to
            // pixels.
            TextSize = size;
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            CompoundDrawables = new[] { left, top, right, bottom };
        }

        /// <summary>
        /// A tap; on a text whose phone number is linked (android:autoLink="phone") it opens the number as Android's
        /// link does: ACTION_VIEW of tel: and the number's digits.
        /// </summary>
        public override bool PerformClick()
        {
            // Android opens autoLink links through touch handling on the link's span, not through
            // performClick.
            var handled = base.PerformClick();
            var number = _autoLinkPhone && Enabled ? System.Text.RegularExpressions.Regex.Match(_text, @"\+?\d[\d\-\s().]{5,}\d") : null;
            if (number == null || !number.Success)
            {
                return handled;
            }
            var digits = System.Text.RegularExpressions.Regex.Replace(number.Value, @"[^\d+]", string.Empty);
            Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("tel:" + digits)));
            return true;
        }

        private void SetText(string text, Java.Lang.Object formatted)
        {
            text = text ?? string.Empty;
            _text = text;
            _textFormatted = formatted;
            if (AfterTextChanged != null)
            {
                AfterTextChanged(this, new AfterTextChangedEventArgs(new SpannableStringBuilder(text)));
            }
        }
    }
}
