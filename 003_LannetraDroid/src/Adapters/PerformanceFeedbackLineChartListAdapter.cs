/*
 * Lists tests as rows, each with a switch whose state comes from the testsToShow list. A
 * RunningTrainingTest row uses the map layout, showing speed and heart rate for the laps at
 * indices 0, 1, 2 and 4. Any other type uses the six_min_test layout, which shows one speed and
 * one heart rate. Switch changes go to the listener together with the row position. Labels are
 * looked up through the shared string resource manager with a culture chosen once at construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lannetra.Droid;
using LanneTra.Resources.Strings;
using Square.Picasso;

using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Adapters
{
	public class PerformanceFeedbackLineChartListAdapter : BaseAdapter<ActivityDTO>
	{
		private List<ActivityDTO> _allTests;
		/// <summary>
		/// Parallel to _allTests: it must have at least as many entries as _allTests, because
		/// GetView reads _testsToShow[position] for every row.
		/// </summary>
		private List<bool> _testsToShow;
		private Activity _activity;
		private LayoutInflater _inflator;
		/// <summary>
		/// Told the row position and the new checked state each time the user flips a row's switch.
		/// </summary>
		private Fragments.IPerformanceFeedbackLineChartSwitchListener _listener;

		private ResourceManager _resourceManager;
		private System.Globalization.CultureInfo _cultureInfo;

		public override int Count { get { return _allTests.Count; } }

		public PerformanceFeedbackLineChartListAdapter(Activity activity, List<ActivityDTO> allTests, List<bool> testsToShow, Fragments.IPerformanceFeedbackLineChartSwitchListener listener)
		{
			_activity = activity;
			_allTests = allTests;
			_testsToShow = testsToShow;
			_listener = listener;
			_inflator = LayoutInflater.From(_activity);

			_resourceManager = Resources.Strings.Resources.ResourceManager;
			_cultureInfo = Thread.CurrentThread.CurrentCulture;

			// The thread's current culture is only the starting value; DetermineCulture picks the
			// culture used for every string lookup in this adapter.
			CultureInfoManager cultureInfoManager = new CultureInfoManager();
			_cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override ActivityDTO this[int index] { get { return _allTests[index]; } }

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			// Rows are recycled, so every field below is rewritten on each call. The
			// heart-rate texts are cleared when the test has no heart rates.
			if (view == null) { view = _inflator.Inflate(Resource.Layout.performance_feedback_dot_list_item, parent, false); }

			TextView dateTextView = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_title);
			LinearLayout mapTestLayout = view.FindViewById<LinearLayout>(Resource.Id.performance_feedback_dot_map_test_layout);
			TextView startTitle = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_start_title);
			TextView kmStart = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_km_start);
			TextView hrStart = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_hr_start);
			TextView finishTitle = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_finish_title);
			TextView kmFinish = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_km_finish);
			TextView hrFinish = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_hr_finish);
			TextView perfectTitle = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_perfect_title);
			TextView kmPerfect = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_km_perfect);
			TextView hrPerfect = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_hr_perfect);
			TextView sessionTitle = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_session_title);
			TextView kmSession = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_km_session);
			TextView hrSession = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_hr_session);

			LinearLayout sixMinTestLayout = view.FindViewById<LinearLayout>(Resource.Id.performance_feedback_dot_six_min_test_layout);
			TextView kmTest = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_km_six_min_test);
			TextView hrTest = view.FindViewById<TextView>(Resource.Id.performance_feedback_dot_hr_six_min_test);

			Switch enableTestSwitch = view.FindViewById<Switch>(Resource.Id.performance_feedback_dot_switch);

			Typeface typefaceBold = Typeface.CreateFromAsset(_activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
			Typeface typefaceRegular = Typeface.CreateFromAsset(_activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
			Typeface typefaceLight = Typeface.CreateFromAsset(_activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

			// Only the date line uses the light face; all titles and values use bold.
			dateTextView.Typeface = typefaceLight;
			startTitle.Typeface = typefaceBold;
			kmStart.Typeface = typefaceBold;
			hrStart.Typeface = typefaceBold;
			finishTitle.Typeface = typefaceBold;
			kmFinish.Typeface = typefaceBold;
			hrFinish.Typeface = typefaceBold;
			perfectTitle.Typeface = typefaceBold;
			kmPerfect.Typeface = typefaceBold;
			hrPerfect.Typeface = typefaceBold;
			sessionTitle.Typeface = typefaceBold;
			kmTest.Typeface = typefaceBold;
			hrTest.Typeface = typefaceBold;
			kmSession.Typeface = typefaceBold;
			hrSession.Typeface = typefaceBold;

			// Read through the indexer, so this is the same object as _allTests[position].
			ActivityDTO test = this[position];

			// Rows of this type read Laps at indices 0, 1, 2 and 4, so Laps must hold at least
			// five entries; the lap at index 3 is not shown.
			if (test.ActivityType == ActivityType.RunningTrainingTest) //StressTest
			{
				sixMinTestLayout.Visibility = ViewStates.Gone;
				mapTestLayout.Visibility = ViewStates.Visible;

				// The localised prefix is followed by the start date in the current thread
				// culture's short date pattern.
				dateTextView.Text = string.Format("{0} {1}",
						_resourceManager.GetString("app-graph-36mTestOf", _cultureInfo),
						test.StartTime.ToString("d"));

				// Heart-rate text is set only when samples exist. Otherwise it is cleared so a
				// recycled row does not keep the previous test's values.
				if (test.HeartRates != null && test.HeartRates.Any())
				{
					// The figures shown are each lap's AverageHeartRate; the HeartRates samples
					// only decide whether they appear. A value of 142.6 is shown as "143bpm".
					hrStart.Text = string.Format("{0}bpm", test.Laps[0].AverageHeartRate.ToString("0"));
					hrFinish.Text = string.Format("{0}bpm", test.Laps[1].AverageHeartRate.ToString("0"));
					hrPerfect.Text = string.Format("{0}bpm", test.Laps[2].AverageHeartRate.ToString("0"));
					hrSession.Text = string.Format("{0}bpm", test.Laps[4].AverageHeartRate.ToString("0"));
				}
				else
				{
					hrStart.Text = string.Empty;
					hrFinish.Text = string.Empty;
					hrPerfect.Text = string.Empty;
					hrSession.Text = string.Empty;
				}

				// Speeds are written whether or not heart rates exist, with one decimal: 11.26 is
				// shown as "11.3km/h".
				kmStart.Text = string.Format("{0}km/h", test.Laps[0].AverageSpeed.ToString("f1"));
				kmFinish.Text = string.Format("{0}km/h", test.Laps[1].AverageSpeed.ToString("f1"));
				kmPerfect.Text = string.Format("{0}km/h", test.Laps[2].AverageSpeed.ToString("f1"));
				kmSession.Text = string.Format("{0}km/h", test.Laps[4].AverageSpeed.ToString("f1"));
			}
			else
			{
				// Every other activity type lands here and uses the single-value layout.
				mapTestLayout.Visibility = ViewStates.Gone;
				sixMinTestLayout.Visibility = ViewStates.Visible;

				// When laps exist, the figures come from the lap at index 19, so Laps must then
				// hold at least 20 entries; when there are none, the test's own averages are used.
				if (test.Laps != null && test.Laps.Any())
				{
					dateTextView.Text = string.Format("{0} {1}",
						_resourceManager.GetString("app-graph-6mTestOf", _cultureInfo),
						test.StartTime.ToString("d"));

					kmTest.Text = string.Format("{0}km/h", test.Laps[19].AverageSpeed.ToString("f1"));
				}
				else
				{
					// The date text is the same as in the branch above; only the source of the
					// speed differs.
					dateTextView.Text = string.Format("{0} {1}",
						_resourceManager.GetString("app-graph-6mTestOf", _cultureInfo),
						test.StartTime.ToString("d"));

					kmTest.Text = string.Format("{0}km/h", test.AverageSpeed.ToString("f1"));
				}

				// Heart rate appears only when samples exist and follows the same choice as speed,
				// the lap at index 19 or the test's own average; otherwise the text is cleared for
				// reused rows.
				if (test.HeartRates != null && test.HeartRates.Any())
				{
					if (test.Laps != null && test.Laps.Any())
					{
						hrTest.Text = string.Format("{0}bpm", test.Laps[19].AverageHeartRate.ToString("0"));
					}
					else
					{
						hrTest.Text = string.Format("{0}bpm", test.AverageHeartRate.ToString("0"));
					}
				}
				else
				{
					hrTest.Text = string.Empty;
				}
			}

			// The handler is removed before Checked is set, so restoring the stored state does not
			// fire SwitchChanged. Removing and then adding it also keeps exactly one subscription
			// on a switch that is bound many times.
			enableTestSwitch.CheckedChange -= enableTestSwitch_CheckedChange;
			enableTestSwitch.Checked = _testsToShow[position];
			// Tag carries the current position because a reused switch moves between rows; the
			// handler reads it rather than a captured index.
			enableTestSwitch.Tag = position;
			enableTestSwitch.CheckedChange += enableTestSwitch_CheckedChange;

			return view;
		}

		/// <summary>
		/// Passes the row position from Tag and the new checked state to the listener; _testsToShow
		/// is not changed here.
		/// </summary>
		private void enableTestSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			Switch sw = (Switch)sender;
			_listener.SwitchChanged((int)sw.Tag, sw.Checked);
		}
	}
}
