// Stand-in for the simple Android.Widget views of Mono.Android (layouts, images, progress and seek
// bars, video view, toast): they keep what is set; nothing is drawn or played.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
        }

        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Orientation Orientation { get; set; }

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs)
        {
            var lp = base.GenerateLayoutParams(attrs);
            float.TryParse(attrs.GetAttributeValue(null, "layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w);
            return new LayoutParams(lp.Width, lp.Height, w);
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Drawable Drawable { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public void SetImageResource(int resId) { Drawable = new BitmapDrawable(resId); }
        public void SetImageBitmap(Bitmap bm) { Drawable = bm == null ? null : new BitmapDrawable(bm); }
        public void SetImageDrawable(Drawable drawable) { Drawable = drawable; }
        public void SetColorFilter(Color color) { ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop); }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilter = new PorterDuffColorFilter(color, mode); }
        public void ClearColorFilter() { ColorFilter = null; }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            if (a.Get("src") is string src) Drawable = new BitmapDrawable(AppResources.RefId(src));
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public class ProgressBar : View
    {
        int progress;
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Lowering Max leaves a larger progress as it is in this stub, while Android's setMax also
        /// pulls the progress down to the new max.
        /// </summary>
        public int Max { get; set; } = 100;
        public Drawable IndeterminateDrawable { get; set; } = new ColorDrawable(Color.Transparent);
        public bool Indeterminate { get; set; }
        public virtual int Progress { get => progress; set => progress = Math.Clamp(value, 0, Max); }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            if (int.TryParse(a.Get("max"), out var m)) Max = m;
            // The progress from XML is stored here without the 0..Max clamp, while Android clamps
            // it like any other progress.
            if (int.TryParse(a.Get("progress"), out var p)) progress = p;
            Indeterminate = a.Flag("indeterminate");
        }

        public override string DumpState => Indeterminate ? null : $"{Progress}/{Max}";
    }

    public class SeekBar : ProgressBar
    {
        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(int progress) { Progress = progress; }
            public int Progress { get; }
        }

        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public Drawable Thumb { get; private set; }
        public void SetThumb(Drawable thumb) { Thumb = thumb; }

        public override int Progress
        {
            get => base.Progress;
            set
            {
                int old = base.Progress;
                base.Progress = value;
                if (base.Progress != old) ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(base.Progress));
            }
        }

        public override bool DevicePick(string value)
        {
            if (!int.TryParse(value, out var v)) return false;
            Progress = v;
            return true;
        }
    }

    public class VideoView : View
    {
        Android.Media.MediaPlayer.IOnPreparedListener prepared;
        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Android.Net.Uri VideoUri { get; private set; }
        public bool IsPlaying { get; private set; }
        public void SetVideoURI(Android.Net.Uri uri) { VideoUri = uri; }
        /// <summary>
        /// The listener is kept but never called in this stub, while Android's VideoView calls it
        /// once the video that was set has been prepared.
        /// </summary>
        public void SetOnPreparedListener(Android.Media.MediaPlayer.IOnPreparedListener l) { prepared = l; }
        public void Start() { IsPlaying = true; }
        public void StopPlayback() { IsPlaying = false; }
        public override string DumpState => VideoUri == null ? null : $"video {VideoUri}{(IsPlaying ? " [playing]" : "")}";
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        /// <summary>
        /// The duration is ignored here and the text is printed on the device at once, while
        /// Android shows it on screen for the short or long time.
        /// </summary>
        public void Show() => DeviceHost.Print("toast", text);
    }
}
