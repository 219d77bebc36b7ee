// Stand-in for Android.Support.V4.View.ViewPager and PagerAdapter (support library): the pager
// asks its adapter for the current page and its neighbours on the UI thread after the adapter or
// the page changes (or when the screen is shown); only the current page is on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("Required method InstantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException("Required method DestroyItem was not overridden");
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        internal string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();
        /// <summary>
        /// No GetItemPosition is asked of kept pages here, unlike the real pager's data-set change,
        /// so a page stays at its position until it falls outside the window or past the count.
        /// </summary>
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ViewPager : ViewGroup
    {
        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        PagerAdapter adapter;
        int current;
        bool stale, posted;
        readonly Dictionary<int, Java.Lang.Object> pages = new Dictionary<int, Java.Lang.Object>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Changed -= Invalidated;
                    foreach (var p in pages) adapter.DestroyItem(this, p.Key, p.Value);
                    pages.Clear();
                    RemoveAllViews();
                }
                adapter = value;
                current = 0;
                if (adapter != null) adapter.Changed += Invalidated;
                Invalidated();
            }
        }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

        /// <summary>
        /// smoothScroll is ignored: the page changes at once, where the real pager animates the
        /// scroll.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0) return;
            item = Math.Clamp(item, 0, adapter.Count - 1);
            if (item == current) return;
            current = item;
            Invalidated();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void Invalidated()
        {
            stale = true;
            if (posted) return;
            posted = true;
            // Population is posted to the main looper instead of running in layout as in the real
            // pager, so pages appear only after the posted call runs.
            Android.OS.Looper.MainLooper.Post(() => { posted = false; Populate(); });
        }

        // Keeps the current page and the one each side instantiated, as Android's default does.
        void Populate()
        {
            if (!stale || adapter == null) return;
            stale = false;
            int count = adapter.Count;
            foreach (var p in pages.ToArray())
                if (p.Key >= count || Math.Abs(p.Key - current) > 1)
                {
                    pages.Remove(p.Key);
                    adapter.DestroyItem(this, p.Key, p.Value);
                }
            for (int i = Math.Max(0, current - 1); i <= Math.Min(count - 1, current + 1); i++)
                if (!pages.ContainsKey(i)) pages[i] = adapter.InstantiateItem(this, i);
            if (pages.TryGetValue(current, out var primary)) adapter.SetPrimaryItem(this, current, primary);
        }

        public override IEnumerable<View> DumpChildren
        {
            get
            {
                Populate();
                return pages.TryGetValue(current, out var page) ? Children.Where(c => adapter.IsViewFromObject(c, page)).ToArray() : Array.Empty<View>();
            }
        }

        public override string DumpState => adapter == null ? null : $"page {current + 1}/{adapter.Count}" + (adapter.GetPageTitle(current) is string t ? $" \"{t}\"" : "");

        public override bool DeviceItem(int n)
        {
            if (adapter == null || n < 0 || n >= adapter.Count) return false;
            CurrentItem = n;
            Populate();
            return true;
        }
    }
}
