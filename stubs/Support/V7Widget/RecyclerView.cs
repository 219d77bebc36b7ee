// Stand-in for Android.Support.V7.Widget.RecyclerView and its layout managers (support library):
// when shown after its adapter was set or changed, the list creates and binds a holder per item,
// lays out each item's params through its layout manager and asks its decorations for offsets.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    public class RecyclerView : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            internal ViewHolder Holder;
        }

        public class State : Java.Lang.Object
        {
            internal State(int itemCount) { ItemCount = itemCount; }
            public int ItemCount { get; }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView)); }
            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public void NotifyDataSetChanged() => Changed?.Invoke();
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView Owner;
            public int Width => Owner?.Width ?? 0;
            public int Height => Owner?.Height ?? 0;
            public virtual bool CanScrollHorizontally() => false;
            public abstract LayoutParams GenerateDefaultLayoutParams();
            public virtual LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams lp) => new LayoutParams(lp);
            public virtual bool CheckLayoutParams(LayoutParams lp) => lp != null;
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { }
        }

        Adapter adapter;
        LayoutManager layout;
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        bool stale = true;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetAdapter(Adapter value)
        {
            if (adapter != null) adapter.Changed -= MarkStale;
            adapter = value;
            if (adapter != null) adapter.Changed += MarkStale;
            MarkStale();
        }
        public void SetLayoutManager(LayoutManager value)
        {
            if (layout != null) layout.Owner = null;
            layout = value;
            if (layout != null) layout.Owner = this;
            MarkStale();
        }
        public LayoutManager GetLayoutManager() => layout;
        public void AddItemDecoration(ItemDecoration decor) { decorations.Add(decor); MarkStale(); }
        public ViewHolder GetChildViewHolder(View child) => (child.LayoutParameters as LayoutParams)?.Holder ?? throw new ArgumentException("View " + child + " is not a direct child of " + this);

        void MarkStale() => stale = true;

        public override IList<View> DumpItems
        {
            get
            {
                if (stale && adapter != null && layout != null)
                {
                    stale = false;
                    RemoveAllViews();
                    int count = adapter.ItemCount;
                    for (int i = 0; i < count; i++)
                    {
                        int type = adapter.GetItemViewType(i);
                        // A new holder is created for every item on each rebuild, with no
                        // recycling or view pool, where the real list creates holders only for
                        // items on screen and reuses them.
                        var holder = adapter.OnCreateViewHolder(this, type);
                        holder.AdapterPosition = i;
                        adapter.OnBindViewHolder(holder, i);
                        var v = holder.ItemView;
                        var lp = v.LayoutParameters as LayoutParams;
                        if (!layout.CheckLayoutParams(lp)) lp = v.LayoutParameters == null ? layout.GenerateDefaultLayoutParams() : layout.GenerateLayoutParams(v.LayoutParameters);
                        lp.Holder = holder;
                        v.ParentGroup?.RemoveView(v);
                        AddView(v, lp);
                        // The offsets a decoration writes into the Rect are thrown away, so
                        // decorations change no spacing here, unlike the real list, which insets
                        // each child by them.
                        foreach (var d in decorations) d.GetItemOffsets(new Rect(), v, this, new State(count));
                    }
                }
                return (IList<View>)Children;
            }
        }

        public override IEnumerable<View> DumpChildren => DumpItems;

        public override bool DeviceItem(int n)
        {
            var items = DumpItems;
            return n >= 0 && n < items.Count && items[n].PerformClick();
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        /// <summary>
        /// reverseLayout is ignored, so items never come in reverse order, while the real
        /// LinearLayoutManager keeps and applies it.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; }
        public int Orientation { get; set; }
        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams() =>
            new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }
        /// <summary>
        /// SpanCount is only stored and places nothing, while the real GridLayoutManager lays items
        /// out in that many spans.
        /// </summary>
        public int SpanCount { get; set; }
    }
}
