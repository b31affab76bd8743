// Stand-in for Mono.Android (Android.Views.Animations.IInterpolator, DecelerateInterpolator): the easing curve.
using Android.Animation;

namespace Android.Views.Animations
{
    public interface IInterpolator : ITimeInterpolator
    {
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        /// <summary>
        /// Only stored; nothing here computes the easing curve.
        /// </summary>
        private readonly float _factor;

        public DecelerateInterpolator(float factor)
        {
            _factor = factor;
        }
    }
}
