/*
 * Shows stress test exercise items as rows, copying each item's step, title and heart-rate text
 * straight into the row's text views. A row passed in by the list is reused; otherwise one is
 * inflated from the exercise item layout.
 */
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DrariZo.Models.DTO;
using Lannetra.Droid;

namespace LanneTra.Droid.Adapters
{
	public class StressTestExerciseAdapter : BaseAdapter<StressTestExerciseItemDTO>
	{
		private readonly Activity _activityContext;
		private readonly List<StressTestExerciseItemDTO> _exercises;

		public StressTestExerciseAdapter(Activity activityContext, List<StressTestExerciseItemDTO> exercises)
		{
			_activityContext = activityContext;
			_exercises = exercises;
		}

		/// <summary>
		/// The position is used directly as the list index, and GetItemId returns the same number.
		/// </summary>
		public override StressTestExerciseItemDTO this[int position] { get { return _exercises[position]; } }

		public override int Count { get { return _exercises.Count; } }

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = _exercises[position];

			var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.stress_test_exercise_item, null);

			Typeface regularTypface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/Maven Pro Regular.otf");

			var stepTextView = view.FindViewById<TextView>(Resource.Id.stress_test_exercise_item_step_textView);
			var titleTextView = view.FindViewById<TextView>(Resource.Id.stress_test_exercise_item_title_textView);
			var heartRateTextView = view.FindViewById<TextView>(Resource.Id.stress_test_exercise_item_heartrate_textView);

			// The values are strings copied as they are, so any units or formatting must already
			// be in the item.
			stepTextView.Text = item.Step;
			titleTextView.Text = item.Title;
			heartRateTextView.Text = item.Heartrate;

			return view;
		}
	}
}
