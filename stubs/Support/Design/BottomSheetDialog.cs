// Stand-in for Android.Support.Design.Widget.BottomSheetDialog: a dialog that shows its content view.
using Android.Content;

namespace Android.Support.Design.Widget
{
    public class BottomSheetDialog : Android.App.Dialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
    }
}
