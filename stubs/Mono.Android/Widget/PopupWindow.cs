// Stand-in for Android.Widget.PopupWindow (Mono.Android): a shown popup wraps its content in a
// frame that carries the window's layout params, and stays on screen (in the dump, above the
// activity) until dismissed.
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.Widget
{
    public class PopupWindow : Java.Lang.Object
    {
        internal static readonly List<PopupWindow> Shown = new List<PopupWindow>();
        FrameLayout frame;

        public PopupWindow(View contentView, int width, int height) : this(contentView, width, height, false) { }
        public PopupWindow(View contentView, int width, int height, bool focusable) { ContentView = contentView; Focusable = focusable; }

        public View ContentView { get; }
        public bool Focusable { get; set; }
        public float Elevation { get; set; }
        public bool IsShowing => Shown.Contains(this);
        internal View Anchor { get; private set; }
        internal View Frame => frame;

        public event EventHandler DismissEvent;

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            if (IsShowing) return;
            Anchor = parent;
            frame ??= new FrameLayout(ContentView.Context) { LayoutParameters = new WindowManagerLayoutParams() };
            if (ContentView.ParentGroup == null) frame.AddView(ContentView);
            Shown.Add(this);
        }

        public void Dismiss()
        {
            if (!Shown.Remove(this)) return;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
