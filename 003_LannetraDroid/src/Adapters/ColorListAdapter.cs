/*
 * Adapts a list of ColorViewModel items to a ListView: each row shows the item's Name over a
 * background parsed from its Color string. The list is held by reference, so the adapter shows
 * changes to it after NotifyDataSetChanged. Item ids are the row positions.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.ViewModels;

namespace LanneTra.Droid
{
    /// <summary>
    /// List adapter showing one row per colour theme: its name on a band of that colour.
    /// </summary>
    public class ColorListAdapter : BaseAdapter<ColorViewModel>
    {
        readonly Context _context;
        readonly List<ColorViewModel> _colors;

        public ColorListAdapter(Context context, List<ColorViewModel> colors)
        {
            _context = context;
            _colors = colors;
        }

        public override ColorViewModel this[int position] => _colors[position];

        public override int Count => _colors.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _colors[position];
            // Reuses a recycled row when the ListView offers one and inflates a new one otherwise.
            // Both the colour and the name are set every time, so no value from a recycled row
            // remains.
            var view = convertView ?? LayoutInflater.From(_context).Inflate(Resource.Layout.ColorListViewRowLayout, parent, false);
            view.FindViewById<LinearLayout>(Resource.Id.colorLinearLayout).SetBackgroundColor(Color.ParseColor(item.Color));
            view.FindViewById<TextView>(Resource.Id.colorNameTextView).Text = item.Name;
            return view;
        }
    }
}
