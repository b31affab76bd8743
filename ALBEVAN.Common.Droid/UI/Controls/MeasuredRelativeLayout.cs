using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    /// <summary>
    /// A RelativeLayout that tells when the soft keyboard shows or hides: the window shrinks or grows by its height.
    /// </summary>
    [Register("albevan.common.droid.ui.controls.MeasuredRelativeLayout")]
    public class MeasuredRelativeLayout : RelativeLayout
    {
        // Smaller height changes are not the keyboard (e.g. a bar showing).
        private const int MinKeyboardHeight = 100;

        protected MeasuredRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public MeasuredRelativeLayout(Context context)
            : base(context)
        {
        }

        public MeasuredRelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public event KeyboardEventHandler KeyboardStateChanged;

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            var difference = Math.Abs(h - oldh);
            // On the first layout oldh is 0, which is no keyboard change. A change below
            // MinKeyboardHeight, such as 60 px, raises nothing.
            if (oldh == 0 || difference < MinKeyboardHeight || KeyboardStateChanged == null)
                return;

            // A shrinking height means the keyboard appeared. Height is the absolute change, so
            // going from 1200 to 700 gives 500.
            KeyboardStateChanged(this, new KeyboardEventArgs { IsShown = h < oldh, Height = difference });
        }
    }
}
