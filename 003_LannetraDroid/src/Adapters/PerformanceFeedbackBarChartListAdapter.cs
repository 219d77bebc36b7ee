/*
 * Builds one row per fitness test: a header naming the test and its date, then either three
 * computed speeds or a single result speed, plus a switch that toggles whether the test is shown.
 * For a RunningTrainingTest with heart-rate data, GetView linearly interpolates lap speeds at the
 * two heart-rate thresholds given to the constructor. Other tests, and computations that throw,
 * fall back to one lap's speed or to the overall speed. Switch changes go to the listener as a
 * position and a checked state, and the adapter only reads _testsToShow.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Runtime;
using Android.Graphics;
using LanneTra.Droid.Fragments;
using DrariZo.Models.DTO;
using Android.Content.Res;
using System.Resources;
using LanneTra.Resources.Strings;
using System.Globalization;
using System.Threading;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Adapters
{
	public class PerformanceFeedbackBarChartListAdapter : BaseAdapter<ActivityDTO>
	{
		List<ActivityDTO> _allTests;
		List<bool> _testsToShow;
		Activity _activity;
		LayoutInflater _inflator;

		IPerformanceFeedbackBarChartSwitchListener _listener;

		/// <summary>
		/// Heart rates in bpm at which speeds are interpolated. The 85% value drives the BPM result
		/// and the 70% value drives the Fract result.
		/// </summary>
		private double _vma85PercentBpm;
		private double _vma70PercentBpm;

		private ResourceManager _resourceManager;
		private CultureInfo _cultureInfo;

		public PerformanceFeedbackBarChartListAdapter(Activity activity, 
			List<ActivityDTO> allTests, 
			List<bool> testsToShow, 
			double vma70PercentBpm,
			double vma85PercentBpm,
			IPerformanceFeedbackBarChartSwitchListener listener)
		{
			_activity = activity;
			_allTests = allTests;
			_testsToShow = testsToShow;
			_vma70PercentBpm = vma70PercentBpm;
			_vma85PercentBpm = vma85PercentBpm;
			_listener = listener;
			_inflator = LayoutInflater.From (_activity);

			_resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			CultureInfoManager culture = new CultureInfoManager();
			_cultureInfo = culture.DetermineCulture(_cultureInfo);
		}

		public override int Count {
			get { return _allTests.Count; }
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override ActivityDTO this [int index] {
			get { return _allTests [index]; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			View row = convertView;

			// Rows are reused. A new row is inflated against parent for layout parameters but is
			// not attached to it.
			if (row == null) {
				row = _inflator.Inflate (Resource.Layout.listview_pf_bar_chart, parent, false);
			}

			var vmaTestHeader = row.FindViewById (Resource.Id.txtVMATestAthleteHeader) as TextView;
			var linearLayoutComputedResults = row.FindViewById (Resource.Id.linearLayoutComputedResults) as LinearLayout;
			var vmaBpmResultTextView = row.FindViewById (Resource.Id.txtVMATestBPM) as TextView;
			var vmaFractResultTextView = row.FindViewById (Resource.Id.txtVMATestFract) as TextView;
			var vmaResultTextView = row.FindViewById (Resource.Id.txtVMATestResult) as TextView;
			var linearLayoutNoComputedResults = row.FindViewById (Resource.Id.linearLayoutNoComputedResults) as LinearLayout;
			var vmaTestNoCalcResultTextView = row.FindViewById (Resource.Id.txtVMATestNoCalcResult) as TextView;

			// All three typefaces are loaded from assets on every call.
			var fontTypeface = Typeface.CreateFromAsset(_activity.Assets, "" +
				"fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
			var lightFontTypeface = Typeface.CreateFromAsset(_activity.Assets, "" +
				"fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
			var lightLightFontTypeface = Typeface.CreateFromAsset(_activity.Assets, "" +
				"fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
			vmaTestHeader.Typeface = lightLightFontTypeface;
			vmaBpmResultTextView.Typeface = fontTypeface;
			vmaFractResultTextView.Typeface = fontTypeface;
			vmaResultTextView.Typeface = fontTypeface;
			vmaTestNoCalcResultTextView.Typeface = fontTypeface;

			var selectedActivity = this [position];
			// Vma real test
			if (selectedActivity.ActivityType == ActivityType.RunningTrainingTest &&
				selectedActivity.HeartRates != null &&
				selectedActivity.HeartRates.Any ()) {
				// Any exception in this block moves the row to the single-result layout in the
				// catch. Examples are a lap index beyond the list, or startOfVma85 becoming -1.
				try {
					double vmaPace;
					double vmaBpmResult;

					// Find the lap that we're in
					int endOfVma85 = 4;
					// Scans laps 0 to 3 for the first lap whose average heart rate exceeds the 85%
					// value. If none does, endOfVma85 stays 4.
					for (int i = 0; i < 4; i++) {
						if(selectedActivity.Laps[i].AverageHeartRate > _vma85PercentBpm){
							endOfVma85 = i;
							break;
						}
					}

					// The interpolation runs between the crossing lap and the lap before it, or
					// between laps 2 and 4 when no lap crossed. A crossing at lap 0 gives -1 here,
					// so the next indexing throws.
					var startOfVma85 = endOfVma85 != 4 ? endOfVma85 - 1 : 2;
					// This is linear interpolation of speed at the target heart rate. With lap 1
					// at 12 km/h and 150 bpm, lap 2 at 14 km/h and 170 bpm, and a target of 160,
					// the result is 12 + 10 × 2/20 = 13.
					vmaBpmResult = selectedActivity.Laps[startOfVma85].AverageSpeed +
						(_vma85PercentBpm - selectedActivity.Laps[startOfVma85].AverageHeartRate)
						* ((selectedActivity.Laps[endOfVma85].AverageSpeed - selectedActivity.Laps[startOfVma85].AverageSpeed)
							/ (selectedActivity.Laps[endOfVma85].AverageHeartRate - selectedActivity.Laps[startOfVma85].AverageHeartRate));

					// Vma Pace
					for (int i = 0; i <= 4; i++) {
						// The second scan covers laps 0 to 4 except lap 3, looking for the first
						// heart rate above the 70% value. It reuses endOfVma85, so if no lap
						// matches, the index from the first scan is kept.
						if(i != 3 && selectedActivity.Laps[i].AverageHeartRate > _vma70PercentBpm){
							endOfVma85 = i;
							break;
						}
					}

					if (endOfVma85 != 0) {
						// Index 4 pairs with lap 2, skipping lap 3 as the scan does; any other
						// index pairs with the lap before it. The inner >= 0 test always holds
						// here, because endOfVma85 is not 0.
						startOfVma85 = endOfVma85 != 4 ? endOfVma85 - 1 >= 0 ? endOfVma85 - 1 : 2 : 2;
						vmaPace = selectedActivity.Laps [startOfVma85].AverageSpeed +
						(_vma70PercentBpm - selectedActivity.Laps [startOfVma85].AverageHeartRate)
						* ((selectedActivity.Laps [endOfVma85].AverageSpeed - selectedActivity.Laps [startOfVma85].AverageSpeed)
							/ (selectedActivity.Laps [endOfVma85].AverageHeartRate - selectedActivity.Laps [startOfVma85].AverageHeartRate));
					} else {
						// A crossing at lap 0 leaves no earlier lap to interpolate from, so the
						// first lap's speed is used.
						vmaPace = selectedActivity.Laps.FirstOrDefault ().AverageSpeed;
					}

					// Fract shows the 70% speed, BPM shows the 85% speed, and the result field
					// shows the speed of lap index 4.
					vmaFractResultTextView.Text = string.Format ("{0}km/h", vmaPace.ToString ("f1"));
					vmaBpmResultTextView.Text = string.Format ("{0}km/h", vmaBpmResult.ToString ("f1"));
					vmaResultTextView.Text = string.Format ("{0}km/h", selectedActivity.Laps [4].AverageSpeed.ToString ("f1"));
					linearLayoutNoComputedResults.Visibility = ViewStates.Gone;
					linearLayoutComputedResults.Visibility = ViewStates.Visible;    
				}
				catch {
					// The fallback hides the computed values and shows only the speed of lap index
					// 4.
					linearLayoutComputedResults.Visibility = ViewStates.Gone;
					linearLayoutNoComputedResults.Visibility = ViewStates.Visible;
					vmaTestNoCalcResultTextView.Text = string.Format("{0}km/h", selectedActivity.Laps[4].AverageSpeed.ToString("f1"));
				}

				vmaTestHeader.Text = string.Format ("{0} {1}", _resourceManager.GetString ("app-graph-36mTestOf", _cultureInfo), selectedActivity.StartTime.ToString("d"));
			} else {
				linearLayoutComputedResults.Visibility = ViewStates.Gone;
				linearLayoutNoComputedResults.Visibility = ViewStates.Visible;
				// Rows reach this branch for other test types and for RunningTrainingTest without
				// heart rates. A first test with no laps shows its overall average speed, a first
				// test with laps shows lap index 19, and any other type shows lap index 4.
				if (selectedActivity.ActivityType == ActivityType.RunningTrainingFirstTest && (selectedActivity.Laps == null || !selectedActivity.Laps.Any())) {
					vmaTestHeader.Text = string.Format ("{0} {1}", _resourceManager.GetString ("app-graph-6mTestOf", _cultureInfo), selectedActivity.StartTime.ToString("d"));
					vmaTestNoCalcResultTextView.Text = string.Format ("{0}km/h", selectedActivity.AverageSpeed.ToString ("f1"));
				} else {
					if (selectedActivity.ActivityType == ActivityType.RunningTrainingFirstTest){
						vmaTestHeader.Text = string.Format ("{0} {1}", _resourceManager.GetString ("app-graph-6mTestOf", _cultureInfo), selectedActivity.StartTime.ToString("d"));
						vmaTestNoCalcResultTextView.Text = string.Format ("{0}km/h", selectedActivity.Laps [19].AverageSpeed.ToString ("f1"));
					}else{
						vmaTestHeader.Text = string.Format ("{0} {1}", _resourceManager.GetString ("app-graph-36mTestOf", _cultureInfo), selectedActivity.StartTime.ToString("d"));
						vmaTestNoCalcResultTextView.Text = string.Format ("{0}km/h", selectedActivity.Laps [4].AverageSpeed.ToString ("f1"));
					}
				}
			}

			var switchEnableTest = row.FindViewById(Resource.Id.switchEnableTest) as Switch;
			// The handler is detached before Checked is set, so restoring the saved state on a
			// reused row does not report a change to the listener. It is reattached only after Tag
			// holds the new position.
			switchEnableTest.CheckedChange -= enableTestSwitch_CheckedChange;
			switchEnableTest.Checked = _testsToShow [position];
			switchEnableTest.Tag = position;
			switchEnableTest.CheckedChange += enableTestSwitch_CheckedChange;

			return row;
		}

		/// <summary>
		/// Reads the row's position back from Tag and passes it, with the new checked state, to the
		/// listener.
		/// </summary>
		void enableTestSwitch_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			var switchView = sender as Switch;
			_listener.SwitchChanged ((int)switchView.Tag, switchView.Checked);
		}
	}
}
