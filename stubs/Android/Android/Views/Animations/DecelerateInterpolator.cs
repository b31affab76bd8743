// Stand-in for Mono.Android (Android.Views.Animations.IInterpolator, DecelerateInterpolator): the easing curve.
using System;
using Android.Animation;

namespace Android.Views.Animations
{
    public interface IInterpolator : ITimeInterpolator
    {
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        private readonly float _factor;

        public DecelerateInterpolator()
            : this(1f)
        {
        }

        public DecelerateInterpolator(float factor)
        {
            _factor = factor;
        }

        public float GetInterpolation(float input)
        {
            return _factor == 1f ? 1f - (1f - input) * (1f - input) : (float)(1.0 - Math.Pow(1.0 - input, 2 * _factor));
        }
    }
}
