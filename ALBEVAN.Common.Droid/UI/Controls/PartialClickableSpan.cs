/*
 * A clickable text span that passes taps to an assignable delegate and draws its text in the
 * secondary bold font.
 */
using System;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    class PartialClickableSpan : ClickableSpan
    {
        public Action<View> Click;
        public PartialClickableSpan() : base()
        {
        }

        public override void OnClick(View widget)
        {
            if (Click != null)
                Click(widget);
            
        }

        public override void UpdateDrawState(Android.Text.TextPaint ds)
        {
            // The typeface is set first; the base call then adds the link colour and underline.
            ds.SetTypeface(TypefaceHelper.GetTypeface(FontType.SecondaryBold));
            base.UpdateDrawState(ds);
        }
    }
}
