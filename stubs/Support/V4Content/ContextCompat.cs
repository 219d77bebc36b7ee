// Stand-in for Android.Support.V4.Content.ContextCompat.
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
        public static Drawable GetDrawable(Context context, int id) => context.GetDrawable(id);
    }
}
