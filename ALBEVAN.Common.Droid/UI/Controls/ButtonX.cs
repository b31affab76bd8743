/*
 * A Button styled from an XStyle, either through an xstyle attribute in layout XML or by assigning
 * Style. ApplyStyle turns the style into a background that depends on the button's state (or a
 * named drawable), a typeface, a ColorStateList for the text, and a text size. It is internal and
 * static, so other text views can share the same styling.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.ButtonX")]
    public class ButtonX : Button
    {
        protected ButtonX(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public ButtonX(Context context)
            : base(context)
        {
        }

        public ButtonX(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // Styling is skipped in the layout editor preview, and the styled attributes are then
            // never read.
            if (IsInEditMode) return;

            // Reads the custom xstyle attribute, which names an entry in AppRes.Styles. The typed
            // array is recycled whether or not a style name was found.
            var styledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XStyled);
            var xStyleName = styledAttrs.GetString(Resource.Styleable.XStyled_xstyle);
            if (xStyleName != null)
            {
                ApplyStyle(this, AppRes.Styles.GetStyle(xStyleName));
            }
            styledAttrs.Recycle();
        }

        /// <summary>
        /// Write-only. Assigning null leaves the current look unchanged, because ApplyStyle returns
        /// early.
        /// </summary>
        public XStyle Style
        {
            set { ApplyStyle(this, value); }
        }

        /// <summary>
        /// Applies an XStyle to a text view as TextViewX does: state backgrounds, font, state text colours and size.
        /// </summary>
        internal static void ApplyStyle(TextView view, XStyle style)
        {
            if (style == null) return;

            //Background
            if (!string.IsNullOrEmpty(style.BackgroundDrawable))
            {
                // A non-empty BackgroundDrawable takes precedence over the background colours, and
                // the value "none" sets a null background, which removes it.
                Drawable drawable = null;
                if (style.BackgroundDrawable != "none")
                    drawable = AppResHelper.GetDrawable(style.BackgroundDrawable);
                view.SetBackgroundDrawable(drawable);
            }
            else
            {
                // Order matters: a StateListDrawable uses the first entry that matches, so
                // pressed-and-enabled must come before plain enabled, and the last entry covers
                // every disabled state.
                var statesDrawable = new StateListDrawable();
                statesDrawable.AddState(new[] { global::Android.Resource.Attribute.StatePressed, global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background_Pressed.GetColor()));
                statesDrawable.AddState(new[] { global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background.GetColor()));
                statesDrawable.AddState(new[] { -global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background_Disabled.GetColor()));
                view.SetBackgroundDrawable(statesDrawable);
            }

            //Text font
            view.Typeface = TypefaceHelper.GetTypeface(style.Font);

            //Text color
            var states = new[]
                {
                    new[] { global::Android.Resource.Attribute.StatePressed, global::Android.Resource.Attribute.StateEnabled },
                    new[] { global::Android.Resource.Attribute.StateEnabled },
                    new[] { -global::Android.Resource.Attribute.StateEnabled }
                };
            // These colours line up by index with the states array above: pressed, enabled,
            // disabled.
            var colors = new[]
                {
                    (int)style.Text_Pressed.GetColor(),
                    (int)style.Text.GetColor(),
                    (int)style.Text_Disabled.GetColor()
                };
            // The ColorStateList applies the same first-match rule as the background, so the text
            // colour follows the same states.
            view.SetTextColor(new ColorStateList(states, colors));

            // Text size, made smaller as TextViewX does (the sizes come from iOS).
            view.SetTextSize(ComplexUnitType.Sp, (float)(style.Size / 1.6));
        }
    }
}
