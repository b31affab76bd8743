// Stand-in for the Android support library (Android.Support.V4.Widget.DrawerLayout): the children with an
// android:layout_gravity (start/left/end/right) are drawers, open or closed; the others are the content.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        private readonly HashSet<Android.Views.View> _open = new HashSet<Android.Views.View>();

        public DrawerLayout(Context context)
            : base(context)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            return new LayoutParams(Context, attrs);
        }

        /// <summary>Whether the child is a drawer (has a start/end layout gravity).</summary>
        public bool IsDrawerView(Android.Views.View child)
        {
            var layoutParams = child.LayoutParameters as LayoutParams;
            return layoutParams != null && (layoutParams.Gravity & 7) != 0;
        }

        public void OpenDrawer(Android.Views.View drawerView)
        {
            // Any view is recorded as open, with no check or animation; Android throws an
            // IllegalArgumentException when the view is not a drawer and notifies drawer
            // listeners.
            _open.Add(drawerView);
        }

        public void OpenDrawer(int gravity)
        {
            // When no child has that gravity this returns quietly, whereas Android throws;
            // CloseDrawer(int) in this stub does the same.
            var drawer = FindDrawer(gravity);
            if (drawer != null)
            {
                OpenDrawer(drawer);
            }
        }

        public void CloseDrawer(Android.Views.View drawerView)
        {
            _open.Remove(drawerView);
        }

        public void CloseDrawer(int gravity)
        {
            var drawer = FindDrawer(gravity);
            if (drawer != null)
            {
                CloseDrawer(drawer);
            }
        }

        public void CloseDrawers()
        {
            foreach (var drawer in new List<Android.Views.View>(_open))
            {
                CloseDrawer(drawer);
            }
        }

        public bool IsDrawerOpen(Android.Views.View drawer)
        {
            return _open.Contains(drawer);
        }

        public bool IsDrawerOpen(int gravity)
        {
            var drawer = FindDrawer(gravity);
            return drawer != null && IsDrawerOpen(drawer);
        }

        private Android.Views.View FindDrawer(int gravity)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var layoutParams = child.LayoutParameters as LayoutParams;
                if (layoutParams != null && (layoutParams.Gravity & 7) != 0 && (layoutParams.Gravity & 7) == (gravity & 7))
                {
                    return child;
                }
            }
            return null;
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(Context context, IAttributeSet attrs)
                : base(context, attrs)
            {
                var gravity = attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "layout_gravity");
                if (gravity == "start" || gravity == "left")
                {
                    Gravity = (int)GravityFlags.Start;
                }
                else if (gravity == "end" || gravity == "right")
                {
                    Gravity = (int)GravityFlags.End;
                }
            }

            public int Gravity { get; set; }
        }
    }
}
