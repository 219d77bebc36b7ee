// Stand-in for Android.Views.Animations (Mono.Android): a started animation ends after its
// duration (times its repeats) on the UI thread's clock; an endless one never ends. Nothing moves.
using System;

namespace Android.Views.Animations
{
    /// <summary>
    /// Run ends the animation once, after Duration × (RepeatCount + 1). For example, 300 ms with
    /// RepeatCount 2 ends after 900 ms, and RepeatMode changes nothing.
    /// </summary>
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    public class LinearInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator { }

    public abstract class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        bool running;

        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public int RepeatCount { get; set; }
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }

        internal void Run()
        {
            if (running || RepeatCount == Infinite) return;
            running = true;
            Android.OS.Looper.MainLooper.Post(() => { running = false; AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this)); }, Duration * (RepeatCount + 1));
        }
    }

    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
    }
}
