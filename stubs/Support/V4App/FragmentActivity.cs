// Stand-in for Android.Support.V4.App.FragmentActivity and the V4 compat helpers (ActivityCompat,
// NotificationCompat): the activity's lifecycle calls carry its fragments along.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager manager;
        internal int FragmentState;

        // A <fragment> element of a layout becomes a fragment of the activity (with the element's id)
        // whose view takes the element's place.
        static FragmentActivity()
        {
            Android.Views.LayoutInflater.FragmentFactory ??= (context, type, id) =>
            {
                var f = (Fragment)Activator.CreateInstance(type, true);
                ((FragmentActivity)context).SupportFragmentManager.AddFromLayout(f, id);
                return f.View ?? new Android.Widget.FrameLayout(context);
            };
        }

        public FragmentActivity() { }
        public FragmentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => manager ??= new FragmentManager(this, null);

        void Move(int state) { FragmentState = state; manager?.MoveAll(state); }
        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); Move(2); }
        protected override void OnStart() { base.OnStart(); Move(3); }
        protected override void OnResume() { base.OnResume(); Move(4); }
        protected override void OnPause() { Move(3); base.OnPause(); }
        protected override void OnStop() { Move(2); base.OnStop(); }
        protected override void OnDestroy() { Move(0); base.OnDestroy(); }

        // Fragments with an options menu that the user sees (a pager's current page) add their items.
        System.Collections.Generic.IEnumerable<Fragment> MenuFragments() => manager?.Fragments.Where(f => f.HasOptionsMenu && f.UserVisibleHint) ?? Enumerable.Empty<Fragment>();
        internal override bool FragmentMenus(Android.Views.Menu menu)
        {
            bool any = false;
            foreach (var f in MenuFragments()) { f.OnCreateOptionsMenu(menu, MenuInflater); any = true; }
            return any;
        }
        internal override bool FragmentItemSelected(Android.Views.IMenuItem item) => MenuFragments().Any(f => f.OnOptionsItemSelected(item));
    }

    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;
    }
}
