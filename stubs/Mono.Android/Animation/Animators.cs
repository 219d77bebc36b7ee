// Stand-in for Android.Animation (ValueAnimator, ObjectAnimator) in Mono.Android: a started
// animator reports its end value once its duration has passed on the UI thread's clock, then ends.
using System;
using System.Reflection;

namespace Android.Animation
{
    public interface ITimeInterpolator : Android.Runtime.IJavaObject { }

    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;
        protected void OnEnd() => AnimationEnd?.Invoke(this, EventArgs.Empty);
    }

    public class ValueAnimator : Animator
    {
        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }

        protected int[] values;
        long duration = 300;

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { values = values };

        public event EventHandler<AnimatorUpdateEventArgs> Update;
        public object AnimatedValue { get; private set; }

        public ValueAnimator SetDuration(long duration) { this.duration = duration; return this; }
        public void SetInterpolator(ITimeInterpolator value) { }

        /// <summary>
        /// Unlike Android, which reports values frame by frame, this stub sets the first value at
        /// once, then after the duration the last one, with a single Update and the end event.
        /// </summary>
        public void Start()
        {
            AnimatedValue = values[0];
            Android.OS.Looper.MainLooper.Post(() =>
            {
                AnimatedValue = values[values.Length - 1];
                Apply(values[values.Length - 1]);
                Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
                OnEnd();
            }, duration);
        }

        protected virtual void Apply(int value) { }
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        object target;
        string property;

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) =>
            new ObjectAnimator { target = target, property = propertyName, values = values };

        public new ObjectAnimator SetDuration(long duration) { base.SetDuration(duration); return this; }

        // The named property (e.g. "progress" is Progress) gets the end value.
        protected override void Apply(int value) =>
            target.GetType().GetProperty(char.ToUpperInvariant(property[0]) + property.Substring(1), BindingFlags.Public | BindingFlags.Instance)?.SetValue(target, value);
    }
}
