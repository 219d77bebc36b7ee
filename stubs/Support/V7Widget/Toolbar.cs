// Stand-in for Android.Support.V7.Widget.Toolbar (support library): keeps its title, icons and
// menu; the device's "menu home" presses its navigation (back) button.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    public class Toolbar : ViewGroup
    {
        public class NavigationClickEventArgs : EventArgs { }

        public Toolbar(Context context) : base(context) { mTitleTextView = new Android.Widget.TextView(context); }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { mTitleTextView = new Android.Widget.TextView(context); }

        // The title's own text view, which apps reach by reflection to style it.
        readonly Android.Widget.TextView mTitleTextView;

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        public string Title { get => mTitleTextView.Text; set => mTitleTextView.Text = value; }
        public Color TitleTextColor { get; private set; } = Color.White;
        /// <summary>
        /// The color is only stored and never set on the title's text view, while the real toolbar
        /// colors that view.
        /// </summary>
        public void SetTitleTextColor(int color) { TitleTextColor = new Color(color); }
        public Drawable NavigationIcon { get; set; }
        public void SetNavigationIcon(int resId) { NavigationIcon = new BitmapDrawable(resId); }
        public Drawable OverflowIcon { get; set; }
        public IMenu Menu { get; } = new Android.Views.Menu();

        public override string DumpState => (Title != null ? TextQuote(Title) : "") + (NavigationIcon != null ? " [home]" : "");

        static string TextQuote(string s) => "\"" + s + "\"";

        public override bool DeviceMenu(string key)
        {
            if (key != "home" || NavigationIcon == null || NavigationClick == null) return false;
            NavigationClick(this, new NavigationClickEventArgs());
            return true;
        }
    }
}
