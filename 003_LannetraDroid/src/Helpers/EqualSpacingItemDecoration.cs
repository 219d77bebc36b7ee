/*
 * Adds the same gap around the items of a RecyclerView. Each edge is given spacing only once, so
 * gaps between items and at the outer edges are all one spacing wide. The layout mode is either
 * given to the constructor or, if passed as -1, worked out from the layout manager the first time
 * offsets are requested. That first result is then cached in the field.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace LanneTra.Droid.Helpers
{
    public class EqualSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        public const int HORIZONTAL = 0;
        public const int VERTICAL = 1;
        public const int GRID = 2;

        /// <summary>
        /// The gap in pixels, applied to each edge that this decoration sets.
        /// </summary>
        private int spacing;
        private int displayMode;

        public EqualSpacingItemDecoration(int spacing) {
            this.spacing = spacing;
            // -1 marks the mode as not yet known. It is resolved on the first GetItemOffsets call
            // and then kept.
            displayMode = -1;
        }

        public EqualSpacingItemDecoration(int spacing, int displayMode) {
            this.spacing = spacing;
            this.displayMode = displayMode;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state) {
            // The item's position in the adapter, compared below against itemCount - 1 to find the
            // last item.
            int position = parent.GetChildViewHolder(view).AdapterPosition;
            int itemCount = state.ItemCount;

            var layoutManager = parent.GetLayoutManager();
            this.SetSpacingForDirection(outRect, layoutManager, position, itemCount);
        }

        /// <summary>
        /// Each item gets the leading gap, and only the last item gets the trailing one. For
        /// example, 3 horizontal items with spacing 8 get left 8 each and right 8 only on the
        /// third, giving 8 between each pair and at both ends.
        /// </summary>
        private void SetSpacingForDirection(Rect outRect, RecyclerView.LayoutManager layoutManager,int position, int itemCount) {
            if (this.displayMode == -1)
            {
                // Resolved once and stored, so later calls skip the check even if the layout
                // manager is changed.
                displayMode = resolveDisplayMode(layoutManager);
            }

            switch (displayMode) {
                case HORIZONTAL:
                    outRect.Left = spacing;
                    outRect.Right = position == itemCount - 1 ? spacing : 0;
                    break;
                case VERTICAL:
                    outRect.Left = spacing;
                    outRect.Right = spacing;

                    outRect.Top = spacing;
                    outRect.Bottom = position == itemCount - 1 ? spacing : 0;
                    break;
                case GRID:
                    // In GRID mode with any other layout manager, nothing is set and the outRect
                    // keeps the values it came in with.
                    if (layoutManager is GridLayoutManager) {
                        int totalSpanCount = ((GridLayoutManager)layoutManager).SpanCount;
                        // Rounds up. For example, 7 items in 3 spans give (7+2)/3 = 3 rows. Item 5
                        // is in column 5%3 = 2, the last column, so it gets right spacing. It is
                        // in row 5/3 = 1, not the last row, so it gets no bottom spacing; item 6
                        // in row 2 does.
                        int rowCount = (itemCount + totalSpanCount - 1) / totalSpanCount;

                        outRect.Left = spacing;
                        outRect.Right = position % totalSpanCount == totalSpanCount - 1 ? spacing : 0;
                        outRect.Top = spacing;
                        outRect.Bottom = position / totalSpanCount == rowCount - 1 ? spacing : 0;

                    }
                    break;
            }
        }

        private int resolveDisplayMode(RecyclerView.LayoutManager layoutManager) {
            // Checked first because GridLayoutManager is a LinearLayoutManager. A horizontal grid
            // would otherwise resolve to HORIZONTAL.
            if (layoutManager is GridLayoutManager) {
                return GRID;
            }

            if (layoutManager.CanScrollHorizontally())
                return HORIZONTAL;

            return VERTICAL;
        }
    }
}
