// Stand-in for Mono.Android (Android.Graphics.Drawables): drawables that keep what they were given
// (bitmap, colour, state list, gradient), for views to hold as background or image.
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    /// <summary>
    /// This has no members, so none of these drawables can draw or take bounds and state the way
    /// Android drawables do.
    /// </summary>
    public abstract class Drawable : Java.Lang.Object
    {
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public BitmapDrawable(Resources res, Bitmap bitmap)
            : this(bitmap)
        {
        }

        public Bitmap Bitmap { get; private set; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class StateListDrawable : Drawable
    {
        private readonly List<KeyValuePair<int[], Drawable>> _states = new List<KeyValuePair<int[], Drawable>>();

        public void AddState(int[] stateSet, Drawable drawable)
        {
            _states.Add(new KeyValuePair<int[], Drawable>(stateSet, drawable));
        }
    }

    public class GradientDrawable : Drawable
    {
        public int Color { get; private set; }

        public float[] CornerRadii { get; private set; }

        public int StrokeWidth { get; private set; }

        public int StrokeColor { get; private set; }

        public void SetColor(int argb)
        {
            Color = argb;
        }

        public void SetCornerRadii(float[] radii)
        {
            CornerRadii = radii;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }
    }
}
