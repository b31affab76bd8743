// Stand-in for Mono.Android (Android.Graphics.RectF, PointF): the geometry types the scanner SDK's binding names.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        protected RectF(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public class PointF : Java.Lang.Object
    {
        public PointF()
        {
        }

        protected PointF(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
