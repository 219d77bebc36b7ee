using System;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Math = System.Math;
using ViewGroup = Android.Views.ViewGroup;

namespace LanneTra.Droid.Services
{
    /// <summary>
    /// Layout manager that allows user to flip left and right
    /// through pages of data. You can set the number ofitems
    /// to be shown per page.
    /// </summary>
    public class CustomLinearLayoutPagerManager : LinearLayoutManager
    {
        /// <summary>
        /// Gets or sets the number of items per page.
        /// </summary>
        /// <value>Items per page.</value>
        public int ItemsPerPage { get; set;}

		public CustomLinearLayoutPagerManager(Context context, int orientation, bool reverseLayout, int itemsPerPage) : base(context, orientation, reverseLayout)
		{
            ItemsPerPage = itemsPerPage;
		}

        public override bool CheckLayoutParams(RecyclerView.LayoutParams lp)
        {
            // Rejecting params whose width differs makes RecyclerView regenerate them through
            // GenerateLayoutParams, which reapplies the current item size.
            return base.CheckLayoutParams(lp) && lp.Width == GetItemSize();
        }

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            return SetProperItemSize(base.GenerateDefaultLayoutParams());
        }

        public override RecyclerView.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams lp)
        {
            return SetProperItemSize(base.GenerateLayoutParams(lp));
        }

        private RecyclerView.LayoutParams SetProperItemSize(RecyclerView.LayoutParams lp)
        {
            int size = GetItemSize();
            // Only the scrolling axis is resized. The other dimension keeps what the base params
            // gave.
            if (Orientation == Horizontal)
            {
                lp.Width = size;
            }
            else
            {
                lp.Height = size;
            }
            return lp;
        }

        int GetItemSize()
        {
            int totalSpace = Orientation == Horizontal ? Width : Height;
            // Each item gets the page length divided evenly and rounded, so 1080 px over 3 items
            // gives 360, and 1000 px over 3 gives 333. Before the list has been measured, the
            // length is 0 and items get size 0. ItemsPerPage must be positive for a usable size.
            return (int)Math.Round((double)totalSpace / ItemsPerPage);
        }
    }
}
