/*
 * Registers a SwipeRefreshLayout subclass under a fixed Java class name so XML layouts can refer
 * to it; both constructors only pass through to the base.
 */
using Android.Content;
using Android.Util;
using Android.Support.V4.Widget;

namespace ALBEVAN.Common.Droid.UI.Controls
{
    [Android.Runtime.Register ("albevan.common.droid.ui.controls.ScrollChildSwipeRefreshLayout")]
    public class ScrollChildSwipeRefreshLayout : SwipeRefreshLayout
    {
        public ScrollChildSwipeRefreshLayout (Context context) : base(context)
        {

        }

        public ScrollChildSwipeRefreshLayout (Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
