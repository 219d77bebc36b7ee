// Stand-in for Android.Views.View and ViewGroup (Mono.Android): views keep their state and raise
// their events when the device acts on them; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Top = 48, Bottom = 80, Center = 17, Start = 8388611, End = 8388613 }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, LightStatusBar = 8192 }

    public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public interface IViewParent : IJavaObject { IViewParent Parent { get; } }

    public partial class View
    {
        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnLongClickListener : IJavaObject { bool OnLongClick(View v); }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        ViewTreeObserver treeObserver;
        EventHandler click;
        EventHandler<LongClickEventArgs> longClick;
        IOnClickListener clickListener;
        IOnLongClickListener longClickListener;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; internal set; }
        public virtual int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Selected { get; set; }
        public float Alpha { get; set; } = 1;
        public float Elevation { get; set; }
        public float X { get; set; }
        /// <summary>
        /// Y and TranslationY are separate stored values in this stub, so setting one leaves the
        /// other alone; on Android, Y is the layout top plus TranslationY, and setting Y changes
        /// TranslationY.
        /// </summary>
        public float Y { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        /// <summary>
        /// Width and Height are plain settable values here, and no layout pass ever writes them; on
        /// Android they are read-only and come from the view's last layout.
        /// </summary>
        public int Width { get; set; }
        public int Height { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public int Bottom => (int)Y + Height;
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent => ParentGroup;
        internal ViewGroup ParentGroup;
        public View RootView { get { View v = this; while (v.ParentGroup != null) v = v.ParentGroup; return v; } }
        public Android.Content.Res.Resources Resources => Context?.Resources;
        public ViewTreeObserver ViewTreeObserver => treeObserver ??= new ViewTreeObserver();
        internal ViewTreeObserver TreeObserver => treeObserver;


        // As on Android, a click or long-click handler makes the view clickable (it then takes the touch).
        public event EventHandler Click { add { click += value; Clickable = true; } remove { click -= value; } }
        public event EventHandler<LongClickEventArgs> LongClick { add { longClick += value; LongClickable = true; } remove { longClick -= value; } }
        public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        public void SetOnLongClickListener(IOnLongClickListener l) { longClickListener = l; LongClickable = true; }
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        /// <summary>
        /// Click handlers and the listener from SetOnClickListener are kept apart here, so both
        /// run; in Mono.Android the Click event is carried by a listener, and a later
        /// SetOnClickListener call replaces it.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (click == null && clickListener == null) return false;
            click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            return true;
        }

        public virtual bool PerformLongClick()
        {
            if (longClickListener != null) return longClickListener.OnLongClick(this);
            if (longClick == null) return false;
            var e = new LongClickEventArgs(true);
            longClick(this, e);
            return e.Handled;
        }

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        /// <summary>
        /// A view with no id has Id 0 here, not -1 as Android's NO_ID, so 0 is the id that finds
        /// nothing and a search for -1 still walks the tree.
        /// </summary>
        public View FindViewById(int id) => id == 0 ? null : FindViewTraversal(id);
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }
        /// <summary>
        /// The resource id is ignored and the background becomes transparent, whereas Android loads
        /// the drawable that the id names.
        /// </summary>
        public void SetBackgroundResource(int resid) { Background = new ColorDrawable(Color.Transparent); }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        /// <summary>
        /// This always returns false and never performs a click, whereas Android's View returns
        /// true for a clickable or long-clickable view and clicks it when the finger lifts.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        protected virtual void OnDraw(Canvas canvas) { }
        /// <summary>
        /// No redraw is scheduled, so OnDraw is never called by this stub.
        /// </summary>
        public virtual void Invalidate() { }
        public void StartAnimation(Animations.Animation animation) { animation?.Run(); }
        /// <summary>
        /// Each call builds a new animator, while Android returns the same animator for a view each
        /// time.
        /// </summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        // Stand-in only: what the layout XML says beyond id, visibility and enabled.
        internal virtual void ApplyXml(XmlAttributeSet attrs) { }
        /// <summary>Stand-in only: what the screen dump shows after id and type (text, state), or null.</summary>
        public virtual string DumpState => null;
        /// <summary>Stand-in only: the children the screen dump shows and the device can reach.</summary>
        public virtual IEnumerable<View> DumpChildren => Array.Empty<View>();
        /// <summary>Stand-in only: the item views of a list, pager or spinner (built from its adapter), or null.</summary>
        public virtual IList<View> DumpItems => null;
        /// <summary>Stand-in only: the user picks item n (list, spinner, pager, tabs); false if this view has no items.</summary>
        public virtual bool DeviceItem(int n) => false;
        /// <summary>Stand-in only: the user sets a value (picker, seek bar, switch, check box); false if not settable.</summary>
        public virtual bool DevicePick(string value) => false;
        /// <summary>Stand-in only: the user pulls a refresh layout ("top" or "bottom"); false if not pullable.</summary>
        public virtual bool DevicePull(string direction) => false;
        /// <summary>Stand-in only: the user chooses an item of this view's menu (toolbar, navigation view); false if none matches.</summary>
        public virtual bool DeviceMenu(string key) => false;
    }

    public abstract partial class ViewGroup : IViewParent
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }

            // A layout size: match_parent (also when missing), wrap_content, or a dimension like "48dp".
            internal static int Size(string v)
            {
                if (v == null || v == "match_parent" || v == "fill_parent") return MatchParent;
                if (v == "wrap_content") return WrapContent;
                var unit = v.TrimStart('-', '.', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
                float.TryParse(v.Substring(0, v.Length - unit.Length), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var n);
                // Every unit other than px is scaled as dp here, so "10sp" gives 30 and "1in"
                // gives 3, whereas Android gives 480 for one inch on this screen.
                return (int)(unit == "px" ? n : n * Display.Density);
            }
        }

        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs) : base(context) { }
        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// A missing layout_width or layout_height becomes MatchParent here, whereas Android's
        /// LayoutParams throws when either is missing.
        /// </summary>
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) =>
            new LayoutParams(LayoutParams.Size(attrs.GetAttributeValue(null, "layout_width")), LayoutParams.Size(attrs.GetAttributeValue(null, "layout_height")));

        public DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        internal IReadOnlyList<View> Children => children;

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, -1); }
        public virtual void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));
        public virtual void AddView(View child, int index, LayoutParams lp) { child.LayoutParameters = lp; AddView(child, index); }
        public virtual void AddView(View child, int index)
        {
            if (child.ParentGroup != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.ParentGroup = this;
            child.LayoutParameters ??= new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // An index past the end appends the child here, whereas Android throws
            // IndexOutOfBoundsException.
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view)) view.ParentGroup = null;
        }
        public virtual void RemoveAllViews()
        {
            foreach (var c in children) c.ParentGroup = null;
            children.Clear();
        }

        IViewParent IViewParent.Parent => ParentGroup;
        public override IEnumerable<View> DumpChildren => children.ToArray();

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in children.ToArray())
            {
                var v = c.FindViewTraversal(id);
                if (v != null) return v;
            }
            return null;
        }
    }
}
