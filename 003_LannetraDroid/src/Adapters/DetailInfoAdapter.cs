/*
 * Binds a caller-supplied list of SummaryItemDTO to rows that show title and value pairs. GetView
 * reuses the row it is given or inflates a new one, writes Title and DataValue into two text views
 * in one font, and gives even rows a light grey background. Ids are the item positions.
 */
using Android.Graphics;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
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

namespace LanneTra.Droid.Adapters
{
    public class DetailInfoAdapter : BaseAdapter<SummaryItemDTO>
    {
        readonly Activity _activityContext;
        /// <summary>
        /// Kept by reference; Count and the indexer read it live on every call.
        /// </summary>
        readonly List<SummaryItemDTO> _summaryItems;

        public DetailInfoAdapter(Activity activityContext, List<SummaryItemDTO> summaryItems)
        {
            _activityContext = activityContext;
            _summaryItems = summaryItems;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override SummaryItemDTO this[int position] {
            get {
                return _summaryItems [position];
            }
        }

        public override int Count {
            get {
                return _summaryItems.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            var item = _summaryItems [position];

            // Inflating with a null parent means the inflater does not apply the row root's layout
            // parameters from the XML.
            var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.DetailInfoListViewRowLayout, null);

            // Reloaded from assets for every row drawn.
            var normalTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/Maven Pro Regular.otf");

            TextView titleTextView = view.FindViewById<TextView>(Resource.Id.TitleTextView);
            TextView valueTextView = view.FindViewById<TextView>(Resource.Id.ValueTextView);
         
            // Only even positions, such as 0 and 2, are painted grey here.
            if (position % 2 == 0)
            {
                view.SetBackgroundColor(Color.ParseColor("#f3f3f3"));
            }
            titleTextView.Text = item.Title;
            valueTextView.Text = item.DataValue;
            titleTextView.Typeface = normalTypeface;
            valueTextView.Typeface = normalTypeface;
        
            return view;
        }
    }
}
