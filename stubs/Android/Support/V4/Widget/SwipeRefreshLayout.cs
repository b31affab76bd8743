// Stand-in for the Android support library (Android.Support.V4.Widget.SwipeRefreshLayout): keeps Refreshing;
// a tap on it (PerformClick, the device's stand-in for the pull gesture) starts a refresh and raises Refresh.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context)
            : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        public int[] ColorSchemeColors { get; private set; }

        public void SetColorSchemeColors(params int[] colors)
        {
            ColorSchemeColors = colors;
        }

        /// <summary>
        /// In the support library, a click neither refreshes nor raises Refresh.
        /// </summary>
        public override bool PerformClick()
        {
            if (!Enabled || Refreshing)
            {
                return false;
            }
            Refreshing = true;
            if (Refresh != null)
            {
                Refresh(this, EventArgs.Empty);
            }
            return true;
        }
    }
}
