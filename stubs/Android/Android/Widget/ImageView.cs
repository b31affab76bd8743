// Stand-in for Mono.Android (Android.Widget.ImageView): a view that keeps its image
// (android:src or the bitmap/drawable set in code) and its scale type.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        private ScaleType _scaleType = ScaleType.FitCenter;

        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            var src = attrs == null ? null : attrs.GetAttributeValue(XmlAttributeSet.AndroidNamespace, "src");
            if (src != null)
            {
                var id = XmlAttributeSet.ResolveResourceId(context, src, "drawable");
                if (id != 0)
                {
                    SetImageResource(id);
                }
            }
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public Drawable Drawable { get; private set; }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            Drawable = bm == null ? null : new BitmapDrawable(bm);
        }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }

        public virtual void SetImageResource(int resId)
        {
            Drawable = Context.Resources.GetDrawable(resId);
        }

        public void SetScaleType(ScaleType scaleType)
        {
            // Null is stored as given; Android's setScaleType throws NullPointerException.
            _scaleType = scaleType;
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            /// <summary>
            /// Only three of Android's scale types exist here; FitXY, FitStart, FitEnd,
            /// CenterInside and Matrix are absent.
            /// </summary>
            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");

            private readonly string _name;

            private ScaleType(string name)
            {
                _name = name;
            }

            public override string ToString()
            {
                return _name;
            }
        }
    }
}
