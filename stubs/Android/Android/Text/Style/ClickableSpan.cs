// Stand-in for Mono.Android (Android.Text.Style.CharacterStyle, ClickableSpan): a span that reacts to clicks.
using Android.Views;

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
        public abstract void UpdateDrawState(TextPaint tp);
    }

    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Flags |= Android.Graphics.PaintFlags.UnderlineText;
        }
    }
}
