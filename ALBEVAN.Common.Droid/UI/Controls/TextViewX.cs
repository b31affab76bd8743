/*
 * Extends the platform TextView so it can be styled from a named XStyle, underlined, struck
 * through or given a typeface through layout attributes, and can turn <a>…</a> markers in its text
 * into clickable ranges. Only the (Context, IAttributeSet) constructor reads attributes and hooks
 * text changes; the other constructors create a plain view. The style is applied first and the
 * TextViewX attributes after it, so a typeface attribute overrides the style's font. Each text
 * change reruns ParseHref, which strips the markers, spans the enclosed ranges and sends every tap
 * to ClickPartialCommand.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.Helpers;
using Java.Lang;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    /// <summary>
    /// Registered under this Java class name so layouts can refer to the control by it.
    /// </summary>
    [Register("albevan.common.droid.ui.controls.TextViewX")]
    public class TextViewX : TextView
    {
        /// <summary>
        /// Used by the runtime when wrapping an existing Java instance; no styling or link parsing
        /// is set up here.
        /// </summary>
        protected TextViewX(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            
        }

        /// <summary>
        /// Views created in code this way get no XStyle, no attributes and no link parsing.
        /// </summary>
        public TextViewX(Context context) 
            : base(context)
        {

        }

        public TextViewX(Context context, IAttributeSet attrs) 
            : base(context, attrs)
        {
            // Constructors are called for the BDE Designer
            // So we need to check if it's the case or not
            if (IsInEditMode) return;

            // The style goes on before the TextViewX attributes, so underline, strike-through and
            // typeface from those attributes are applied on top of it.
            var xStyledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XStyled);
            ApplyStyle(xStyledAttrs);
            xStyledAttrs.Recycle();

            TypedArray styledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.TextViewX);

            UnderlineText(styledAttrs);
            CrossText(styledAttrs);
            // Runs after ApplyStyle, so a typeface attribute replaces the font the style chose.
            SetTypeface(styledAttrs);

            styledAttrs.Recycle();

            // Only this constructor attaches the handler, so link parsing happens just for views
            // inflated with attributes outside edit mode.
            AfterTextChanged += (sender, args) => ParseHref();


        }

        /// <summary>
        /// This overload skips styling and link parsing entirely.
        /// </summary>
        public TextViewX(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

        }

        /// <summary>
        /// Write-only: assigning a style applies it at once, and a null value is ignored by
        /// ApplyStyle.
        /// </summary>
        public XStyle Style
        {
            set { ApplyStyle(value); }
        }

        public bool Crossed
        {
            // Sets or clears only the strike-through bit, leaving underline and any other paint
            // flags as they were.
            set
            {
                if (value)
                    PaintFlags = PaintFlags | PaintFlags.StrikeThruText;
                else
                    PaintFlags = PaintFlags & ~PaintFlags.StrikeThruText;
            }
        }

        /// <summary>
        /// Applies background, font, text colours and text size from an XStyle; the size is divided
        /// by 1.6, so a style size of 16 becomes 10 sp.
        /// </summary>
        private void ApplyStyle(XStyle style)
        {
            // A null style leaves the view unchanged.
            if (style == null) return;

            //Background
            if (!string.IsNullOrEmpty(style.BackgroundDrawable))
            {
                Drawable drawable = null;
                // The literal "none" clears the background; any other name is resolved to a
                // drawable.
                if (style.BackgroundDrawable != "none")
                    drawable = AppResHelper.GetDrawable(style.BackgroundDrawable);
                SetBackgroundDrawable(drawable);
            }
            else
            {
                // With no drawable name, the background is built from the style's three colours
                // keyed on view state.
                StateListDrawable statesDrawable = new StateListDrawable();
                // StateListDrawable uses the first entry whose states match, so pressed+enabled
                // must come before plain enabled or the pressed colour would never show.
                statesDrawable.AddState(new[] { global::Android.Resource.Attribute.StatePressed, global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background_Pressed.GetColor()));
                statesDrawable.AddState(new[] { global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background.GetColor()));
                // A negated state attribute matches when that state is absent, that is, when the
                // view is disabled.
                statesDrawable.AddState(new[] { -global::Android.Resource.Attribute.StateEnabled }, new ColorDrawable(style.Background_Disabled.GetColor()));
                SetBackgroundDrawable(statesDrawable);
            }

            //Text font
            Typeface = TypefaceHelper.GetTypeface(style.Font);

            //Text color
            var states = new[]
	            {
		            new[] { global::Android.Resource.Attribute.StatePressed, global::Android.Resource.Attribute.StateEnabled },
		            new[] { global::Android.Resource.Attribute.StateEnabled },
		            new[] { -global::Android.Resource.Attribute.StateEnabled }
	            };
            // ColorStateList pairs each colour with the states entry at the same index, so both
            // arrays must keep the same order and length.
            var colors = new[]
	            {
                (int)style.Text_Pressed.GetColor(),
		            (int)style.Text.GetColor(),
		            (int)style.Text_Disabled.GetColor()
	            };

            SetTextColor(new ColorStateList(states, colors));

            // Text size
            // Hack: Because SP is very big on Android due to the source font (iOS), the SP is converted to make a smaller text.
            // Note: It has to be checked for different SP.
            SetTextSize(ComplexUnitType.Sp, (float)(style.Size / 1.6));
        }

        private void ApplyStyle(TypedArray styledAttrs)
        {
            // When the attribute is absent GetString returns null and no style is applied.
            var xStyleName = styledAttrs.GetString(Resource.Styleable.XStyled_xstyle);

            if (xStyleName != null)
            {
                var xStyle = AppRes.Styles.GetStyle(xStyleName);
                ApplyStyle(xStyle);
            }
        }

        private void SetTypeface(TypedArray styledAttrs)
        {
            // An absent attribute keeps whatever typeface the style already set.
            var typeface = styledAttrs.GetString(Resource.Styleable.TextViewX_typeface);

            if (typeface != null)
            {
                Typeface = TypefaceHelper.GetTypeface(typeface);
            }
        }

        private void UnderlineText(TypedArray styledAttrs)
        {
            // Defaults to false; this only adds the underline bit and never clears it.
            if (styledAttrs.GetBoolean(Resource.Styleable.TextViewX_underline, false))
            {
                PaintFlags = PaintFlags | PaintFlags.UnderlineText;
            }
        }

        private void CrossText(TypedArray styledAttrs)
        {
            if (styledAttrs.GetBoolean(Resource.Styleable.TextViewX_crossed, false))
            {
                PaintFlags = PaintFlags | PaintFlags.StrikeThruText;
            }
        }

        #region "Partial"

        /// <summary>
        ///     Command to call when user clicked on the text.
        /// </summary>
        public ICommand ClickPartialCommand { get; set; }


        /// <summary>
        /// Strips each &lt;a&gt;…&lt;/a&gt; pair from Text and makes the enclosed range clickable.
        /// For "Tap &lt;a&gt;here&lt;/a&gt; now": "&lt;a&gt;" is found at 4 and removed,
        /// "&lt;/a&gt;" is then found at 8 in "Tap here&lt;/a&gt; now" and removed, leaving "Tap
        /// here now" with a span over 4–8, which is "here".
        /// </summary>
        private void ParseHref()
        {
            // Any exception during parsing is swallowed, so a text change never fails because of
            // it.
            try
            {
                var text = Text;
                var prevIndex = 0;
                var dictionaryHref = new System.Collections.Generic.Dictionary<int, int>();
                // Search all <a></a> tags in the text.
                // Put the indexes (start and end) in a dictionary.
                while (text.Length > prevIndex && prevIndex != -1)
                {
                    // Searches run on the already stripped text, so the recorded indexes refer
                    // directly to the final string.
                    var start = text.IndexOf("<a>", prevIndex);
                    var end = -1;
                    if (start != -1)
                    {
                        text = text.Remove(start, 3);
                        end = text.IndexOf("</a>", start);
                        if (end != -1)
                            text = text.Remove(end, 4);
                    }
                    // If no opening tag remains, or an opening tag has no closing tag, end is -1
                    // and the loop stops; an unmatched "<a>" records no range.
                    prevIndex = end;
                    if (start != -1 &&
                        end != -1)
                    {
                        dictionaryHref.Add(start, end);
                    }
                }

                // With no complete pair found, Text is left exactly as it was.
                if (dictionaryHref.Count > 0)
                {
                    var spanText = new SpannableString(text);
                    foreach (var value in dictionaryHref)
                    {
                        var span = new PartialClickableSpan();
                        // Every span runs the same command with the whole formatted text, so the
                        // handler is not told which link was tapped.
                        span.Click += (view) =>
                        {
                            if (ClickPartialCommand != null)
                                ClickPartialCommand.Execute(TextFormatted);
                        };
                        // The recorded end is the index just past the link text, which is the
                        // exclusive end SetSpan expects.
                        spanText.SetSpan(span, value.Key, value.Value, SpanTypes.ExclusiveExclusive);
                    }
                    // This changes the text again; if that raises AfterTextChanged, the rerun
                    // finds no markers and changes nothing.
                    TextFormatted = spanText;
                    // Clickable spans only receive taps when the view uses a LinkMovementMethod.
                    MovementMethod = new LinkMovementMethod();
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion
    }
}
