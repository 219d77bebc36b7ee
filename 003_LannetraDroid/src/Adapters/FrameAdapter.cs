/*
 * Shows a caller-supplied list of FrameViewModel objects as rows that display only each item's
 * Name in one font. GetView reuses the row handed in or inflates a new one, and item ids are plain
 * positions.
 */
using Android.Graphics;
using LanneTra.Resources.Strings;
using Android.Content;
using Android.Widget;
using Java.Lang;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Support.Design.Widget;
using Android.App;
using Android.InputMethodServices;
using Android.Media;
using Android.Graphics.Drawables;
using LanneTra.Droid.ViewModels;

namespace LanneTra.Droid.Adapters
{
    public class FrameAdapter : BaseAdapter<FrameViewModel>
    {
        readonly Activity _activityContext;
        /// <summary>
        /// Stored by reference; the count and items are read from it each time the list asks.
        /// </summary>
        readonly List<FrameViewModel> _frames;

        public FrameAdapter(Activity activityContext, List<FrameViewModel> frames)
        {
            _activityContext = activityContext;
            _frames = frames;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override FrameViewModel this[int position] {
            get {
                return _frames [position];
            }
        }

        public override int Count {
            get {
                return _frames.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            var item = _frames [position];

            // A recycled row is used as it is; only the name text and its font are rewritten
            // below.
            var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.MothListViewRowLayout, null);

            var normalTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/Maven Pro Regular.otf");

            TextView monthTextView = view.FindViewById<TextView>(Resource.Id.MontTextView);
            monthTextView.Text = item.Name;
            monthTextView.Typeface = normalTypeface;

            return view;
        }
    }
}
