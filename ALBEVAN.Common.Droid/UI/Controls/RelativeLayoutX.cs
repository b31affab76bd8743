/*
 * A RelativeLayout whose background comes from a named XStyle, chosen either by the xstyle XML
 * attribute or through the Style setter. Both paths end in ApplyStyle(XStyle). That method uses
 * the style's drawable if it names one, and otherwise builds a state list from the style's normal,
 * pressed and disabled colours.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;
using ALBEVAN.Common.Droid.Extentions;
using ALBEVAN.Common.Droid.Helpers;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.RelativeLayoutX")]
    public class RelativeLayoutX : RelativeLayout
    {

        protected RelativeLayoutX(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        
        public RelativeLayoutX(Context context) : base(context)
        {
        }

        public RelativeLayoutX(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // In edit-mode previews the style lookup is skipped entirely.
            if (IsInEditMode)
                return;

            var styledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XStyled);
            ApplyStyle(styledAttrs);
            // The TypedArray is recycled right after use, as Android requires.
            styledAttrs.Recycle();
        }

        public RelativeLayoutX(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public XStyle Style
        {
            set
            {
                ApplyStyle(value);
            }
        }

        /// <summary>
        /// A null style leaves the current background untouched.
        /// </summary>
        private void ApplyStyle(XStyle style)
        {
            if (style == null)
                return;

            if (!string.IsNullOrEmpty(style.BackgroundDrawable))
            {
                var drawable = AppResHelper.GetDrawable(style.BackgroundDrawable, false);
                SetBackgroundDrawable(drawable);
            }
            else
            {
                // StateListDrawable uses the first entry whose states all match, so order matters.
                // A pressed enabled view hits the first entry and an unpressed enabled one the
                // second. A disabled one hits the third, where the negated attribute means the
                // state is absent.
                var stateDrawable = new StateListDrawable();
                stateDrawable.AddState(new [] { Android.Resource.Attribute.StatePressed, Android.Resource.Attribute.StateEnabled },
                                       new ColorDrawable(style.Background_Pressed.GetColor()));
                stateDrawable.AddState(new [] { Android.Resource.Attribute.StateEnabled },
                                       new ColorDrawable(style.Background.GetColor()));
                stateDrawable.AddState(new [] { -Android.Resource.Attribute.StateEnabled },
                                       new ColorDrawable(style.Background_Disabled.GetColor()));
                SetBackgroundDrawable(stateDrawable);
            }

        }


        private void ApplyStyle(TypedArray styledAttrs)
        {
            var styleName = styledAttrs.GetString(Resource.Styleable.XStyled_xstyle);

            // A missing xstyle attribute gives null and leaves the background as the XML set it.
            if (styleName != null)
            {
                var style = AppRes.Styles.GetStyle(styleName);
                
                ApplyStyle(style);
            }

        }

    }

}
