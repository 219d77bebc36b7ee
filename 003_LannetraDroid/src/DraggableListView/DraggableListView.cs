using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace DraggableListView {
	/// <summary>
	/// A ListView whose rows the user reorders: a long press picks a row up, moving the finger
	/// over other rows moves it there through the IDraggableListAdapter, lifting the finger drops it.
	/// </summary>
	public class DraggableListView : ListView {
		public DraggableListView(Context context, IAttributeSet attrs) : base(context, attrs) {
			ItemLongClick += (sender, e) => {
				if (Adapter is IDraggableListAdapter adapter) {
					adapter.mMobileCellPosition = e.Position;
					((BaseAdapter)Adapter).NotifyDataSetChanged();
				}
			};
		}

		public override bool OnTouchEvent(MotionEvent e) {
			var adapter = Adapter as IDraggableListAdapter;
			if (adapter == null || adapter.mMobileCellPosition == int.MinValue)
				return base.OnTouchEvent(e);
			switch (e.Action) {
				case MotionEventActions.Move:
					int target = PointToPosition((int)e.GetX(), (int)e.GetY());
					if (target == InvalidPosition)
						return true;
					// One step at a time, so the row moves to the target instead of trading places with it.
					while (adapter.mMobileCellPosition < target)
						adapter.SwapItems(adapter.mMobileCellPosition, adapter.mMobileCellPosition + 1);
					while (adapter.mMobileCellPosition > target)
						adapter.SwapItems(adapter.mMobileCellPosition, adapter.mMobileCellPosition - 1);
					return true;
				case MotionEventActions.Up:
				case MotionEventActions.Cancel:
					adapter.mMobileCellPosition = int.MinValue;
					((BaseAdapter)Adapter).NotifyDataSetChanged();
					return true;
			}
			return base.OnTouchEvent(e);
		}
	}
}
