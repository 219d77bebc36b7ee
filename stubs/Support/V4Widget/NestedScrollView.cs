// Stand-in for Android.Support.V4.Widget (support library): a scrolling frame; nothing scrolls.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
