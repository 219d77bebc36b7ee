/*
 * Adapter contract for the draggable list: a settable position and a swap of two items.
 */
namespace DraggableListView {
	public interface IDraggableListAdapter {
		int mMobileCellPosition { get; set; }
		void SwapItems(int from, int to);
	}
}
