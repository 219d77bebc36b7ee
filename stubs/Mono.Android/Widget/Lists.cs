// Stand-in for Android.Widget adapters and list views (BaseAdapter, BaseAdapter<T>, IListAdapter,
// AdapterView, ListView) in Mono.Android: a list asks its adapter for every item view when it is
// shown after the adapter was set or changed; the device clicks item N.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IListAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        bool IsEnabled(int position);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        protected BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool IsEnabled(int position) => true;
        internal event Action Changed;
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
        internal static void Observe(IListAdapter adapter, Action onChange, bool on)
        {
            if (adapter is BaseAdapter b) { if (on) b.Changed += onChange; else b.Changed -= onChange; }
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] switch
        {
            null => null,
            Java.Lang.Object o => o,
            var v => new Java.Lang.String(v.ToString()),
        };
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public const int InvalidPosition = -1;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        internal abstract IListAdapter RawAdapter { get; }
        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        bool stale = true;
        internal void MarkStale() => stale = true;

        /// <summary>The item views, asked from the adapter again after it was set or changed.</summary>
        public override IList<View> DumpItems
        {
            get
            {
                if (stale)
                {
                    stale = false;
                    RemoveAllViews();
                    var a = RawAdapter;
                    for (int i = 0; a != null && i < a.Count; i++)
                    {
                        var v = a.GetView(i, null, this);
                        if (v == null) continue;
                        (v.ParentGroup)?.RemoveView(v);
                        AddView(v);
                    }
                }
                return (IList<View>)Children;
            }
        }

        public override IEnumerable<View> DumpChildren => DumpItems;

        public override bool DeviceItem(int n)
        {
            var items = DumpItems;
            return n >= 0 && n < items.Count && ScreenDump.Tap(items[n]);
        }

        internal bool PerformItemClick(View view, int position)
        {
            // This runs only when an ItemClick handler exists, the position is not negative and
            // the adapter says the item is enabled; the id passed on comes from the adapter's
            // GetItemId.
            if (ItemClick == null || position < 0 || !RawAdapter.IsEnabled(position)) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, RawAdapter.GetItemId(position)));
            return true;
        }

        internal bool PerformItemLongClick(View view, int position)
        {
            if (ItemLongClick == null || position < 0 || !RawAdapter.IsEnabled(position)) return false;
            var e = new ItemLongClickEventArgs(true, this, view, position, RawAdapter.GetItemId(position));
            ItemLongClick(this, e);
            return e.Handled;
        }
    }

    public abstract class AbsListView : AdapterView
    {
        IListAdapter adapter;
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual IListAdapter Adapter
        {
            get => adapter;
            set
            {
                BaseAdapter.Observe(adapter, MarkStale, false);
                adapter = value;
                BaseAdapter.Observe(adapter, MarkStale, true);
                MarkStale();
            }
        }

        internal override IListAdapter RawAdapter => adapter;

        /// <summary>Rows are laid out top to bottom, each as high as it says, at least 1 (nothing is measured here).</summary>
        public int PointToPosition(int x, int y)
        {
            int top = 0;
            var rows = DumpItems;
            for (int i = 0; i < rows.Count; top += System.Math.Max(1, rows[i].Height), i++)
                if (y >= top && y < top + System.Math.Max(1, rows[i].Height)) return i;
            return InvalidPosition;
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Scrolls the row to the top; nothing scrolls here.</summary>
        public void SetSelection(int position) { }
    }
}
