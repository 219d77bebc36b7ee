// Stand-in for Android.Views.Window, IWindowManager, Display, ViewTreeObserver and
// ViewPropertyAnimator (Mono.Android): a 1080x1920 phone at density 3 that draws nothing.
using System;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { DimBehind = 2, KeepScreenOn = 128, Fullscreen = 1024, TranslucentStatus = 67108864, DrawsSystemBarBackgrounds = -2147483648 }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public WindowManagerFlags Flags { get; set; }
        public float DimAmount { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(View decor) { DecorView = decor; }
        public View DecorView { get; }
        public Color StatusBarColor { get; private set; }
        public void SetStatusBarColor(Color color) { StatusBarColor = color; }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
        void UpdateViewLayout(View view, ViewGroup.LayoutParams lp);
    }

    /// <summary>Stand-in: what GetSystemService(Context.WindowService) answers.</summary>
    public sealed class PhoneWindowManager : Java.Lang.Object, IWindowManager
    {
        public static readonly PhoneWindowManager Instance = new PhoneWindowManager();
        public Display DefaultDisplay { get; } = new Display();
        /// <summary>
        /// The new params are stored on any view here, whereas Android throws
        /// IllegalArgumentException when the view was never added to the window manager.
        /// </summary>
        public void UpdateViewLayout(View view, ViewGroup.LayoutParams lp) { view.LayoutParameters = lp; }
    }

    public class Display : Java.Lang.Object
    {
        internal const int WidthPixels = 1080, HeightPixels = 1920;
        internal const float Density = 3f;
        public void GetSize(Point outSize) { outSize.X = WidthPixels; outSize.Y = HeightPixels; }
        public void GetMetrics(DisplayMetrics m) { m.WidthPixels = WidthPixels; m.HeightPixels = HeightPixels; m.Density = m.ScaledDensity = Density; m.DensityDpi = (int)(160 * Density); }
    }

    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        internal void DispatchGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Property changes take effect at once; the end action runs on the UI thread afterwards.</summary>
    public sealed class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        Java.Lang.IRunnable endAction;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
            // Values jump at once, SetDuration ignores its argument, and Start does nothing. The
            // end action runs on the first main-loop pass after Animate(), whether or not Start is
            // called, instead of when an animation ends as on Android; an action given after that
            // pass never runs.
            Android.OS.Looper.MainLooper.Post(() => { var a = endAction; endAction = null; a?.Run(); });
        }

        public ViewPropertyAnimator X(float value) { view.X = value; return this; }
        public ViewPropertyAnimator Y(float value) { view.Y = value; return this; }
        public ViewPropertyAnimator TranslationY(float value) { view.TranslationY = value; return this; }
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator Rotation(float value) { view.Rotation = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { endAction = runnable; return this; }
        public void Start() { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public int DensityDpi { get; set; }
        /// <summary>Stand-in: the metrics of the phone's screen (for Resources.DisplayMetrics).</summary>
        public static DisplayMetrics Screen { get { var m = new DisplayMetrics(); Android.Views.PhoneWindowManager.Instance.DefaultDisplay.GetMetrics(m); return m; } }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        /// <summary>
        /// Pt, In and Mm scale by DensityDpi here, whereas Android scales them by the metrics'
        /// Xdpi.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.DensityDpi / 72f,
            ComplexUnitType.In => value * metrics.DensityDpi,
            ComplexUnitType.Mm => value * metrics.DensityDpi / 25.4f,
            _ => value,
        };
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object { }
}

namespace Android.InputMethodServices
{
    public class KeyboardView : Android.Views.View
    {
        public KeyboardView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Android.Views
{
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;
        internal MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
        public MotionEventActions Action { get; }
        public float GetX() => x;
        public float GetY() => y;
    }
}
