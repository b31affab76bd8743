/*
 * An EditText that can take an XStyle in two ways: by name from the xstyle layout attribute,
 * looked up through AppRes, or through the write-only Style property. Both paths hand the style to
 * ButtonX.ApplyStyle.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ALBEVAN.Common.Core.Resources;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Register("albevan.common.droid.ui.controls.EditTextX")]
    public class EditTextX : EditText
    {
        protected EditTextX(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public EditTextX(Context context)
            : base(context)
        {
        }

        public EditTextX(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // In the layout editor's edit mode the constructor stops here, so no attribute read or
            // style lookup runs in the preview.
            if (IsInEditMode) return;

            var styledAttrs = Context.ObtainStyledAttributes(attrs, Resource.Styleable.XStyled);
            var xStyleName = styledAttrs.GetString(Resource.Styleable.XStyled_xstyle);
            if (xStyleName != null)
            {
                ButtonX.ApplyStyle(this, AppRes.Styles.GetStyle(xStyleName));
            }
            // Recycle hands the TypedArray back for reuse, and it runs whether or not a style name
            // was found.
            styledAttrs.Recycle();
        }

        public XStyle Style
        {
            set { ButtonX.ApplyStyle(this, value); }
        }
    }
}
