// Stand-in for the Java side of the SwipyRefreshLayout library (the view that 002 binds): a layout
// that the user pulls from the top or the bottom; a pull marks it refreshing and tells its listener
// the direction. Pull is stand-in only: the device's `pull ID top/bottom` calls it (DevicePull).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Com.Brariren.Github.Swipyrefreshlayout.Library
{
    [Register("com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayout", DoNotGenerateAcw = true)]
    public class SwipyRefreshLayout : ViewGroup
    {
        public interface IOnRefreshListener : IJavaObject
        {
            void OnRefresh(SwipyRefreshLayoutDirection p0);
        }

        IOnRefreshListener listener;

        public SwipyRefreshLayout(Context context) : base(context) { }
        public SwipyRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Refreshing { get; set; }
        public override string DumpState => Refreshing ? "[refreshing]" : null;

        public void SetOnRefreshListener(IOnRefreshListener listener) { this.listener = listener; }

        /// <summary>Stand-in only: the user pulls the layout from the top or the bottom.</summary>
        public void Pull(SwipyRefreshLayoutDirection direction)
        {
            Refreshing = true;
            listener?.OnRefresh(direction);
        }

        public override bool DevicePull(string direction)
        {
            if (direction != "top" && direction != "bottom") return false;
            Pull(direction == "top" ? SwipyRefreshLayoutDirection.Top : SwipyRefreshLayoutDirection.Bottom);
            return true;
        }
    }
}
