// Stand-in for Mono.Android (Android.Animation.Animator, ValueAnimator, ITimeInterpolator): an animation
// that, once started, runs promptly to its end value on the UI thread, raising Update and AnimationEnd.
using System;
using Android.Runtime;

namespace Android.Animation
{
    /// <summary>
    /// Start posts one step to the main looper that sets the last value, raises Update once, then
    /// raises AnimationEnd; Android instead steps frames over Duration through the interpolator,
    /// which this stub ignores.
    /// </summary>
    public interface ITimeInterpolator : IJavaObject
    {
    }

    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;

        public virtual void Start()
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(Run);
        }

        protected abstract void RunToEnd();

        private void Run()
        {
            RunToEnd();
            if (AnimationEnd != null)
            {
                AnimationEnd(this, EventArgs.Empty);
            }
        }
    }

    public class ValueAnimator : Animator
    {
        private int[] _intValues;
        private ITimeInterpolator _interpolator;

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public long Duration { get; private set; }

        /// <summary>The current value: a boxed int for OfInt.</summary>
        public object AnimatedValue { get; private set; }

        public static ValueAnimator OfInt(params int[] values)
        {
            return new ValueAnimator { _intValues = values, AnimatedValue = values[0] };
        }

        public ValueAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public void SetInterpolator(ITimeInterpolator value)
        {
            _interpolator = value;
        }

        protected override void RunToEnd()
        {
            AnimatedValue = _intValues[_intValues.Length - 1];
            if (Update != null)
            {
                Update(this, new AnimatorUpdateEventArgs(this));
            }
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; private set; }
        }
    }
}
