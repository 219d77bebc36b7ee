/*
 * Fills lap rows from a list of lap DTOs with a label, a duration, a distance, an average speed, a
 * pace and an average heart rate. The realLaps flag set at construction decides the labels: laps
 * counted down from the end of the list, or consecutive kilometres. Rows are reused through
 * convertView, but the font is loaded from assets on every GetView call.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Runtime;
using Android.Graphics;
using Android.Content.Res;
using DrariZo.Models.DTO;

namespace LanneTra.Droid.Adapters
{
	public class LapAdapter : BaseAdapter<LapDTO>
	{
		readonly Android.App.Activity _activityContext;
		readonly List<LapDTO> _lapItems;

		Context context;
		List<LapDTO> _lapList;

		private bool _realLaps;

		public LapAdapter (Android.App.Activity activityContext, List<LapDTO> lapItems, bool realLaps = true)
		{
			_activityContext = activityContext;
			_lapItems = lapItems;
			_realLaps = realLaps;
		}

		public override LapDTO this[int position] {  get { return _lapItems[position]; } }
		public override int Count {  get { return _lapItems.Count; } }
		public override long GetItemId(int position)
		{ return position; }

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			LapDTO lapResult = _lapItems[position];
			View row = convertView ?? _activityContext.LayoutInflater.Inflate (Resource.Layout.listview_lap_v2, null);

			Typeface fontTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

			var txtReference = row.FindViewById<TextView> (Resource.Id.TVLapRef);
			var txtTime = row.FindViewById<TextView> (Resource.Id.TVLapTime);
			var txtDistance = row.FindViewById<TextView> (Resource.Id.TVActivityDistance);
			var txtSpeed = row.FindViewById<TextView> (Resource.Id.TVLapSpeed);
			var txtPacing = row.FindViewById<TextView> (Resource.Id.TVLapPacing);
			var txtHeartRate = row.FindViewById<TextView> (Resource.Id.TVLapCardiac);

			txtReference.Typeface = fontTypeface;
			txtTime.Typeface = fontTypeface;
			txtDistance.Typeface = fontTypeface;
			txtSpeed.Typeface = fontTypeface;
			txtPacing.Typeface = fontTypeface;
			txtHeartRate.Typeface = fontTypeface;

			// With realLaps, position 0 of a 5-item list reads "Lap 5" and the last position reads
			// "Lap 1". Otherwise position 0 reads "Km 1".
			if (_realLaps) {
				txtReference.Text = string.Format ("Lap {0}", _lapItems.Count - position);
			} else {
				txtReference.Text = string.Format ("Km {0}", position + 1);
			}

			// When Hours is above zero the format is H:MM:SS, such as 1:02:09; otherwise it is
			// MM:SS, such as 04:37. Only the hour component is used, so whole days are not shown.
			if (lapResult.TotalDuration.Hours > 0) {
				txtTime.Text = string.Format ("{0}:{1}:{2}", lapResult.TotalDuration.Hours.ToString("D1"), lapResult.TotalDuration.Minutes.ToString("D2"), lapResult.TotalDuration.Seconds.ToString("D2"));
			} else {
				txtTime.Text = string.Format ("{0}:{1}", lapResult.TotalDuration.Minutes.ToString("D2"), lapResult.TotalDuration.Seconds.ToString("D2"));
			}
			txtDistance.Text = string.Format ("{0}", lapResult.TotalDistance.ToString("f2"));
			txtSpeed.Text = string.Format ("{0}", lapResult.AverageSpeed.ToString ("f1"));

			// Pace is minutes per distance unit and is computed only for distances of at least
			// 0.01. For example, 5 minutes over 1.25 gives 4.0, which shows as 04:00. Any whole
			// hours of pace are dropped, because only Minutes and Seconds of the TimeSpan are
			// shown.
			if (lapResult.TotalDistance >= 0.01)
			{
				var pace = lapResult.TotalDuration.TotalMinutes /lapResult.TotalDistance;

				// A non-finite pace shows "-" instead of a formatted value.
				if (!double.IsInfinity (pace) && !double.IsNaN (pace)) {
					txtPacing.Text = string.Format ("{0}:{1}", TimeSpan.FromMinutes (pace).Minutes.ToString ("D2"), TimeSpan.FromMinutes (pace).Seconds.ToString ("D2"));
				} else {
					txtPacing.Text = "-";
				}
			}else
			{
				txtPacing.Text = "-";
			}
			// An average heart rate of zero shows "-".
			txtHeartRate.Text = lapResult.AverageHeartRate==0 ? txtHeartRate.Text = "-" : string.Format ("{0}", lapResult.AverageHeartRate.ToString());

			return row;
		}
	}
}
