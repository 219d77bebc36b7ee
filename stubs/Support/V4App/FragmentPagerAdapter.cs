// Stand-in for Android.Support.V4.App.FragmentPagerAdapter: the pager's pages are fragments that
// the FragmentManager adds to the pager (and takes through their lifecycle); the current page's
// fragment has UserVisibleHint true, the others false.
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        readonly FragmentManager manager;
        Fragment primary;

        protected FragmentPagerAdapter(FragmentManager fm) { manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            if (f != primary) f.UserVisibleHint = false;
            manager.Add(f, container.Id, container);
            return f;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => manager.Remove((Fragment)@object);

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var f = (Fragment)@object;
            if (f == primary) return;
            if (primary != null) primary.UserVisibleHint = false;
            f.UserVisibleHint = true;
            if (f.HasOptionsMenu || primary?.HasOptionsMenu == true) f.Activity?.InvalidateOptionsMenu();
            primary = f;
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
