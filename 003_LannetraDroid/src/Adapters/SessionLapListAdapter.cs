/*
 * Lists a session's laps with the lap in progress on top. Position 0 shows the current lap given
 * at construction, and positions 1 to n show the stored laps. Lap numbers count down from the top
 * row. Each row shows duration, distance to two decimals and pace; the typefaces are loaded once
 * in the constructor and reused for every row.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using DrariZo.Models.DTO;
using Plugin.BLE.Abstractions.EventArgs;
using Java.Lang;
using System.Collections.Generic;

namespace LanneTra.Droid.Adapters
{
    public class SessionLapListAdapter : BaseAdapter<LapDTO>
    {
        private List<LapDTO> _laps;
        private Activity _context;

        private Typeface _nunitoExtraBoldTypeface;
        private Typeface _nunitoLightTypeface;
        private Typeface _titilliumBoldItalicTypeface;

        /// <summary>
        /// The in-progress lap, kept apart from _laps and shown only at position 0.
        /// </summary>
        private LapDTO _currentLap;

        public SessionLapListAdapter(Activity context, List<LapDTO> laps, LapDTO currentLap)
        {
            _laps = laps;
            _context = context;

            _nunitoExtraBoldTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-ExtraBold.ttf");
            _nunitoLightTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-Light.ttf");
            _titilliumBoldItalicTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/TitilliumWeb/TitilliumWeb-BoldItalic.ttf");

            _currentLap = currentLap;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// One extra row is added for the current lap: 3 stored laps give a Count of 4.
        /// </summary>
        public override int Count => _laps.Count + 1;
        /// <summary>
        /// The indexer applies the same one-row shift that GetView uses.
        /// </summary>
        public override LapDTO this[int position] => position == 0 ? _currentLap : _laps[position - 1];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            LapDTO lap = null;
            // Stored laps are shifted down one row: position 1 reads _laps[0].
            if (position > 0)
            {
                lap = _laps[position - 1];
            }

            View view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_lap, null);

            TextView labelTextView = view.FindViewById<TextView>(Resource.Id.lapLabelTextView);
            TextView timeTextView = view.FindViewById<TextView>(Resource.Id.lapTimeTextView);
            TextView kmTextView = view.FindViewById<TextView>(Resource.Id.lapKmTextView);
            TextView kmhTextView = view.FindViewById<TextView>(Resource.Id.lapKMH_TextView);
            TextView minKmTextView = view.FindViewById<TextView>(Resource.Id.lapMinKM_TextView);
            TextView stepTextView = view.FindViewById<TextView>(Resource.Id.lapStepNumberTextView);

            labelTextView.Typeface = _nunitoExtraBoldTypeface;
            timeTextView.Typeface = _titilliumBoldItalicTypeface;
            kmTextView.Typeface = _titilliumBoldItalicTypeface;
            stepTextView.Typeface = _nunitoLightTypeface;
            kmhTextView.Typeface = _nunitoLightTypeface;
            minKmTextView.Typeface = _titilliumBoldItalicTypeface;

            // With 3 stored laps, position 0 reads "Lap 4" and position 3 reads "Lap 1", so
            // _laps[0] gets the highest stored number.
            labelTextView.Text = "Lap " + (_laps.Count + 1 - position);

            if (position == 0)
            {
                // Hours appear only when the Hours part is non-zero: 1:05:30 above an hour, 05:30
                // below.
                timeTextView.Text = _currentLap.TotalDuration.Hours > 0 ? _currentLap.TotalDuration.ToString(@"h\:mm\:ss") : _currentLap.TotalDuration.ToString(@"mm\:ss");
                // The "f2" format gives two decimals, so 3.456 shows as 3.46.
                kmTextView.Text = _currentLap.TotalDistance.ToString("f2");
                // Pace is shown as minutes and seconds, for example 05:12.
                minKmTextView.Text = _currentLap.Pace.ToString(@"mm\:ss");
            }
            else
            {
                // These are the same formats as the current-lap branch, applied to the shifted
                // stored lap.
                timeTextView.Text = lap.TotalDuration.Hours > 0 ? lap.TotalDuration.ToString(@"h\:mm\:ss") : lap.TotalDuration.ToString(@"mm\:ss");
                kmTextView.Text = lap.TotalDistance.ToString("f2");
                minKmTextView.Text = lap.Pace.ToString(@"mm\:ss");

            }
            return view;

        }
    }

}
