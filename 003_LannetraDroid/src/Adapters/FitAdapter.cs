/*
 * Shows a fit score breakdown, one row per dictionary entry with its source name and points. The
 * "Total" entry is drawn in its own layout with a bold label. Rows map to positions through
 * ElementAt, which follows the dictionary's enumeration order. Each time the last row in that
 * order is bound, it slides in from the right through a short chain of overshooting animations.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Plugin.BLE.Abstractions.EventArgs;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneTra.Droid.Adapters
{
    public class FitAdapter : BaseAdapter<KeyValuePair<string, int>>
    {
        /// <summary>
        /// Position N is the Nth entry in enumeration order; each ElementAt call walks the
        /// dictionary from the start.
        /// </summary>
        private Dictionary<string, int> _pointsDictionary;
        private Activity _context;

        public FitAdapter(Activity context, Dictionary<string, int> pointsDictionary)
        {
            _pointsDictionary = pointsDictionary;
            _context = context;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count => _pointsDictionary.Count;

        public override KeyValuePair<string, int> this[int position] => _pointsDictionary.ElementAt(position);

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = null;

            KeyValuePair<string, int> result = _pointsDictionary.ElementAt(position);

            // Only the exact key "Total" selects the total layout.
            if (result.Key == "Total")
            {
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_total_fitresult, null);
            }
            else
            {
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_fitresult, null);
            }

            Typeface regularTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface type = Typeface.CreateFromAsset(_context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface lightTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            TextView source = view.FindViewById<TextView>(Resource.Id.sourceTextView);
            TextView points = view.FindViewById<TextView>(Resource.Id.pointTextView);
            source.Typeface = lightTypeface;
            points.Typeface = type;
            // The total row also gets the bold face on its label, so both of its columns are bold.
            if (result.Key == "Total")
            {
                source.Typeface = type;
            }

            // With zero duration, this jumps the last row to X=1000 at full transparency at once,
            // so the slide below starts off to the right and unseen.
            if (position == _pointsDictionary.Count() - 1)
            {
                view.Animate().X(1000).SetDuration(0).Alpha(0).Start();
            }
            source.Text = result.Key;
            points.Text = result.Value.ToString();
            if (position == _pointsDictionary.Count() - 1)
            {
                // Each end action starts the next move: X goes to -90, 50, -10, 5 and then 0 over
                // 400, 300, 200, 100 and 50 ms, an overshoot that shrinks at each step. Only the
                // first move fades the row back in.
                view.Animate().X(-90).Alpha(1).SetDuration(400).WithEndAction(new Runnable(() =>
                {
                    view.Animate().X(50).SetDuration(300).WithEndAction(new Runnable(() =>
                    {
                        view.Animate().X(-10).SetDuration(200).WithEndAction(new Runnable(() =>
                        {
                            view.Animate().X(5).SetDuration(100).WithEndAction(new Runnable(() =>
                            {
                                view.Animate().X(0).SetDuration(50).Start();
                            })).Start();
                        })).Start();
                    })).Start();
                })).Start();
            }

            return view;
        }
    }

}
