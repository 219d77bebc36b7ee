/*
 * Shows a user's running tests as a bar chart of speeds, with a list of switches under it and a
 * popup of explanatory texts opened from the options menu. OnCreateView deserializes the tests and
 * the user from JSON arguments, derives heart-rate thresholds from gender and birth year and the
 * y-axis minimum from lap speeds, then binds views, fonts and legend texts. LoadChart builds the
 * chart only once the fragment is both created and visible; three flags coordinate this between
 * the UserVisibleHint setter and OnCreateView, and the chart is cleared again when the fragment is
 * hidden. LoadChart picks which tests to show, DrawChart turns each into one bar data set, and the
 * list adapter calls SwitchChanged to toggle a test and redraw. LabelFormatter maps x-axis
 * positions to the date labels that DrawChart builds.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using DrariZo.Models.DTO;
using Java.Lang;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using Android.Support.V4.App;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Fragments
{
    /// <summary>
    /// Implements the switch listener so the list adapter created in LoadChart, which receives this
    /// fragment, can call SwitchChanged.
    /// </summary>
    public class PerformanceFeedbackBarChartFragment : Android.Support.V4.App.Fragment, IPerformanceFeedbackBarChartSwitchListener
    {
        private View _view;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        private Android.Graphics.Typeface _boldTypeFace, _regularTypeFace, _lightTypeFace;

        private TextView _yAxisTextView;
        private TextView _legend1TextView, _legend2TextView, _legend3TextView;

        private BarChart _chart;
        private ListView _listView;
        private RelativeLayout _relative;

        /// <summary>
        /// Tests deserialized from the "tests" argument; their order defines the indices used by
        /// _testsToShow, the adapter and SwitchChanged.
        /// </summary>
        private List<ActivityDTO> _allTests;
        private UserDTO _user;
        private DateTime _timeOfFirstTest;

        /// <summary>
        /// One flag per entry of _allTests at the same index, where true means the test is drawn;
        /// rebuilt by LoadChart and changed by SwitchChanged.
        /// </summary>
        private List<bool> _testsToShow;

        /// <summary>
        /// Computed from the gender formula in OnCreateView; the two fields below are 85% and 70%
        /// of it and serve both as stack boundaries and as legend texts.
        /// </summary>
        private double _vmaBpm;

        private double _vma85PercentBpm;
        private double _vma70PercentBpm;

        /// <summary>
        /// _fragmentVisible asks OnCreateView to load the chart, _fragmentResume marks that the
        /// setter already loaded it, and _fragmentOnCreated marks that the fragment was shown at
        /// least once, which gates the clearing branch.
        /// </summary>
        private bool _fragmentResume, _fragmentVisible, _fragmentOnCreated;

        /// <summary>
        /// Stack segment colors: green below the 70% speed, yellow between 70% and 85%, red above,
        /// and red for single bars.
        /// </summary>
        private int red = (int)Color.Rgb(249, 2, 2);
        private int yellow = (int)Color.Rgb(254, 202, 32);
        private int green = (int)Color.Rgb(15, 176, 69);

        /// <summary>
        /// Y-axis minimum applied in StyleChart; stays 0, the float default, when OnCreateView
        /// finds no qualifying speed.
        /// </summary>
        private float _minSpeed;

        private PopupWindow _popupWindow;
        private LayoutInflater _inflater;

        /// <summary>
        /// Here we allow or not the load of the data in the chart.
        /// </summary>
        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            // Loads at once when visible and already resumed; when visible before resume it only
            // records that, so OnCreateView loads once the views exist; when hidden after having
            // been shown, it drops the chart values and the list adapter.
            set
            {
                base.UserVisibleHint = value;
                if (UserVisibleHint == true && IsResumed)
                {
                    _fragmentResume = true;
                    _fragmentVisible = false;
                    _fragmentOnCreated = true;
                    LoadChart();
                }
                else if (UserVisibleHint == true)
                {
                    _fragmentResume = false;
                    _fragmentVisible = true;
                    _fragmentOnCreated = true;
                }
                else if (UserVisibleHint == false && _fragmentOnCreated)
                {
                    _fragmentVisible = false;
                    _fragmentResume = false;
                    ClearChart();
                    // The adapter is removed so that the next LoadChart builds a fresh one over a
                    // rebuilt selection.
                    _listView.Adapter = null;
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.FragmentPerformanceFeedbackBarChart, null);

            HasOptionsMenu = true;

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // Strings for the popup, legend and axis are all looked up with this culture.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Both arguments are JSON: a list of activities and a single user.
            string json_activities = Arguments.GetString("tests");
            string json_user = Arguments.GetString("user");

            try
            {
                _allTests = JsonConvert.DeserializeObject<List<ActivityDTO>>(json_activities);
                _user = JsonConvert.DeserializeObject<UserDTO>(json_user);
            }
            catch (System.Exception e)
            {
                // On a malformed argument the exception is recorded and the home activity is
                // started; the method itself carries on after the catch.
                Crashlytics.Instance.RecordException(e);
                var intent = new Intent(Activity, typeof(HomeActivity));
                StartActivity(intent);
            }

            // Age counts only calendar years, so the birth month and day are ignored. Example: a
            // male user born 30 years back by year gets 226 - 30 = 196, which gives 166.6 and
            // 137.2 for the 85% and 70% fields.
            if (_user.Gender == Gender.Male)
            {
                _vmaBpm = 226 - (DateTime.Now.Year - _user.Birthday.Year);
            }
            else
            {
                _vmaBpm = 220 - (DateTime.Now.Year - _user.Birthday.Year);
            }
            _vma85PercentBpm = _vmaBpm * 0.85;
            _vma70PercentBpm = _vmaBpm * 0.7;

            if (_allTests.Any())
            {
                // Takes the start time of the last entry in the list.
                _timeOfFirstTest = _allTests.LastOrDefault().StartTime;
            }

            List<double> speeds = new List<double>();
            // For training tests with more than four laps, laps 0 to 2 with a speed of at least 2
            // are added; the i != 3 check skips lap 3, and lap 4 is never reached.
            foreach (var item in _allTests.Where(t => t.ActivityType == ActivityType.RunningTrainingTest && t.Laps != null && t.Laps.Any() && t.Laps.Count > 4))
            {
                for (int i = 0; i < 4; i++)
                {
                    if (item.Laps[i].AverageSpeed >= 2 && i != 3)
                        speeds.Add(item.Laps[i].AverageSpeed);
                }
            }
            // First tests contribute lap 19, which needs at least 20 laps, or the activity's
            // overall average when there are no laps; here the speed must be strictly above 2.
            foreach (var item in _allTests.Where(t => t.ActivityType == ActivityType.RunningTrainingFirstTest))
            {
                if (item.Laps != null && item.Laps.Any())
                {
                    if (item.Laps[19].AverageSpeed > 2)
                        speeds.Add(item.Laps[19].AverageSpeed);
                }
                else
                {
                    if (item.AverageSpeed > 2)
                        speeds.Add(item.AverageSpeed);
                }
            }
            // The axis starts 2 km/h below the slowest qualifying speed. If no test produced a
            // speed, including when the list is empty, the axis minimum keeps its default.
            if (speeds.Any())
                _minSpeed = (float)(speeds.Min() - 2);

            // Order matters: fonts and texts are applied to views that InitializeViewComponents
            // looks up first.
            InitializeViewComponents();
            InitializeFontTypeFace();
            SetTexts();

            // Handles a visibility hint that arrived before the view existed.
            if (!_fragmentResume && _fragmentVisible)
                LoadChart();

            return _view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.performance_feedback_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.about:
                    // The base handler still runs after the popup is shown.
                    ShowDisclamer();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void ShowDisclamer()
        {
            _inflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
            View layout = _inflater.Inflate(Resource.Layout.PerformanceDisponibilityInfo, null);

            // Full-screen popup; the close image is its only dismiss path wired here.
            _popupWindow = new PopupWindow(layout, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                _popupWindow.Elevation = 5.0f;
            }
            layout.FindViewById<ImageView>(Resource.Id.closeImageView).Click += closeImageView_Click;

            TextView titleTextView = layout.FindViewById<TextView>(Resource.Id.titleTextView);
            TextView about1 = layout.FindViewById<TextView>(Resource.Id.about1TextView);
            TextView about2 = layout.FindViewById<TextView>(Resource.Id.about2TextView);
            TextView about3 = layout.FindViewById<TextView>(Resource.Id.about3TextView);
            TextView about4 = layout.FindViewById<TextView>(Resource.Id.about4TextView);
            TextView about5 = layout.FindViewById<TextView>(Resource.Id.about5TextView);
            titleTextView.Typeface = _boldTypeFace;
            about1.Typeface = _regularTypeFace;
            about2.Typeface = _regularTypeFace;
            about3.Typeface = _regularTypeFace;
            about4.Typeface = _regularTypeFace;
            about5.Typeface = _regularTypeFace;
            titleTextView.Text = _resourceManager.GetString("app-graph-titleInfo", _cultureInfo);
            about1.Text = _resourceManager.GetString("app-graph-barchart-about-1", _cultureInfo);
            about2.Text = _resourceManager.GetString("app-graph-barchart-about-2", _cultureInfo);
            about3.Text = _resourceManager.GetString("app-graph-barchart-about-3", _cultureInfo);
            about4.Text = _resourceManager.GetString("app-graph-barchart-about-4", _cultureInfo);
            about5.Text = _resourceManager.GetString("app-graph-barchart-about-5", _cultureInfo);

            // Shown centred over the fragment's root relative layout, so the view must already be
            // inflated.
            _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

            // Dim the background.
            IWindowManager windowManager = Activity.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            // The dim is applied by rewriting the layout parameters of the view that hosts the
            // popup content and pushing them through the window manager.
            try
            {
                // Dim the background.
                View container = (View)_popupWindow.ContentView.Parent;
                WindowManagerLayoutParams p = (WindowManagerLayoutParams)container.LayoutParameters;
                // Assigning Flags replaces any flags that were already set on these parameters.
                p.Flags = WindowManagerFlags.DimBehind;
                p.DimAmount = 0.8f;
                windowManager.UpdateViewLayout(container, p);
            }
            catch (System.Exception)
            {
                // Dim the background.
                WindowManagerLayoutParams p = (WindowManagerLayoutParams)layout.LayoutParameters;
                // Fallback for when the parent's parameters are not window manager layout
                // parameters and the cast throws: the same update is tried on the inflated layout
                // itself.
                p.Flags = WindowManagerFlags.DimBehind;
                p.DimAmount = 0.8f;
                windowManager.UpdateViewLayout(layout, p);
            }

        }

        private void closeImageView_Click(object sender, EventArgs e)
        {
            _popupWindow.Dismiss();
        }

        private void ClearChart()
        {
            // Skips the reset when nothing is drawn.
            if (!_chart.IsEmpty)
            {
                _chart.ClearValues();
                _chart.Clear();
                _chart.Invalidate();
            }
        }

        /// <summary>
        /// Here we load the chart.
        /// </summary>
        private void LoadChart()
        {
            // Example: with 15 tests, indices 0 to 9 and 14 are flagged, giving 11 bars; with 5
            // tests all five are flagged; with none the list stays empty and nothing is drawn.
            _testsToShow = new List<bool>();
            foreach (var item in _allTests)
            {
                _testsToShow.Add(false);
            }
            if (_allTests.Count >= 10)
            {
                for (int i = 0; i < 10; i++)
                {
                    _testsToShow[i] = true;
                }
            }
            else
            {
                for (int i = 0; i < _allTests.Count; i++)
                {
                    _testsToShow[i] = true;
                }
            }
            if (_testsToShow.Any())
            {
                // The last entry is always included, even when it lies beyond the first ten.
                _testsToShow[_testsToShow.Count - 1] = true;
            }
            
            var testsToShow = new List<ActivityDTO>();

            for (int i = 0; i < _allTests.Count; i++)
            {
                if (_testsToShow[i])
                    testsToShow.Add(_allTests[i]);
            }
            // StyleChart runs here and again inside DrawChart once data is set, so the axis
            // minimum and animation apply to the new data.
            StyleChart();
            DrawChart(testsToShow);
            // The adapter gets every test together with the flags, so each row can show and toggle
            // its own test.
            _listView.Adapter = new PerformanceFeedbackBarChartListAdapter(this.Activity, _allTests, _testsToShow, _vma70PercentBpm, _vma85PercentBpm, this);
        }

        private void InitializeViewComponents()
        {
            _chart = _view.FindViewById<BarChart>(Resource.Id.chart1);
            _legend1TextView = _view.FindViewById<TextView>(Resource.Id.textView2);
            _legend2TextView = _view.FindViewById<TextView>(Resource.Id.textView3);
            _legend3TextView = _view.FindViewById<TextView>(Resource.Id.textView4);
            _yAxisTextView = _view.FindViewById<TextView>(Resource.Id.textView1);
            _listView = _view.FindViewById<ListView>(Resource.Id.listViewGraph);
            _relative = _view.FindViewById<RelativeLayout>(Resource.Id.RelativeLayout2);
        }

        private void InitializeFontTypeFace()
        {
            _boldTypeFace = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _regularTypeFace = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _lightTypeFace = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _yAxisTextView.Typeface = _boldTypeFace;
            _legend1TextView.Typeface = _boldTypeFace;
            _legend2TextView.Typeface = _boldTypeFace;
            _legend3TextView.Typeface = _boldTypeFace;
        }

        private void SetTexts()
        {
            // Legend values are rounded to whole beats in the current thread culture, e.g. 166.6
            // shows as "167 bpm".
            _legend1TextView.Text = $"{_vma70PercentBpm.ToString("0")} bpm";
            _legend2TextView.Text = $"{_vma85PercentBpm.ToString("0")} bpm";
            _legend3TextView.Text = _resourceManager.GetString("app-MAS", _cultureInfo);

            _yAxisTextView.Text = _resourceManager.GetString("app-graph-speed", _cultureInfo) + " (km/h)";
        }

        private void StyleChart()
        {
            _chart.SetDescription("");

            _chart.AxisLeft.GridColor = (int)Android.Graphics.Color.ParseColor("#4dffffff");
            _chart.AxisLeft.TextColor = (int)Android.Graphics.Color.ParseColor("#ffffff");

            _chart.AxisLeft.SetDrawAxisLine(false);
            _chart.AxisLeft.TextColor = (int)Android.Graphics.Color.ParseColor("#ffffff");
            _chart.AxisLeft.Typeface = _regularTypeFace;
            _chart.AxisLeft.TextSize = 14;

            // Lowers the baseline so that bars start 2 km/h below the slowest qualifying speed
            // rather than at zero.
            _chart.AxisLeft.SetAxisMinValue(_minSpeed);

            _chart.AxisRight.Enabled = false;

            _chart.XAxis.Position = XAxis.XAxisPosition.Bottom;
            _chart.XAxis.SetDrawAxisLine(false);
            _chart.XAxis.SetDrawGridLines(false);
            _chart.XAxis.TextColor = (int)Android.Graphics.Color.ParseColor("#ffffff");
            _chart.XAxis.Typeface = _regularTypeFace;
            _chart.XAxis.TextSize = 14;
            _chart.XAxis.LabelRotationAngle = 45f;

            _chart.Legend.Enabled = true;
            // The custom legend is set empty and then disabled below; the three text views act as
            // the legend instead.
            _chart.Legend.SetCustom(new int[0], new string[0]);
            _chart.Legend.MaxSizePercent = 5;

            _chart.SetFitBars(true);

            _chart.SetTouchEnabled(false);

            _chart.Legend.Enabled = false;
            // Each call starts a new one-second vertical animation, so every redraw through
            // DrawChart animates again.
            _chart.AnimateY(1000);
        }

        private void DrawChart(List<ActivityDTO> activities)
        {
            // Reverses the caller's list in place, so the last selected entry of _allTests ends up
            // at x = 0, on the left.
            activities.Reverse();
            // On an empty list the method returns without touching the chart.
            if (activities != null && activities.Any())
            {
                ClearChart();

                BarData data = new BarData();
                List<string> labels = new List<string>();

                // Each activity gets its own data set at x equal to its index, so bars can differ
                // in scheme: stacked for training tests that carry heart rates, single red
                // otherwise.
                for (int i = 0; i < activities.Count; i++)
                {
                    if (activities[i].ActivityType == DrariZo.Models.Enums.ActivityType.RunningTrainingTest && activities[i].HeartRates != null && activities[i].HeartRates.Any())
                        data.AddDataSet(TestToStackedBarsDataSet(activities[i], i));
                    else
                        data.AddDataSet(TestToSingleBarDataSet(activities[i], i));

                    // Labels are day and month, both zero-padded, e.g. "05/03".
                    labels.Add(activities[i].StartTime.Day.ToString("00") + "/" + activities[i].StartTime.Month.ToString("00"));
                }
                data.BarWidth = 0.9f;
                _chart.XAxis.SetCenterAxisLabels(true);
                // One more label than bars is forced and the labels are centred, and
                // LabelFormatter turns each position into a date.
                _chart.XAxis.SetLabelCount(labels.Count + 1, true);
                _chart.XAxis.ValueFormatter = new LabelFormatter(labels);
                _chart.Data = data;

                StyleChart();
            }
        }

        private BarDataSet TestToSingleBarDataSet(ActivityDTO activity, float position)
        {
            List<BarEntry> entries = new List<BarEntry>();

            if (activity.ActivityType == DrariZo.Models.Enums.ActivityType.RunningTrainingTest)
            {
                // Training tests use lap 4, the same lap that tops the stacked bars, so they need
                // at least five laps; other activities use lap 19 or, without laps, the overall
                // average.
                entries.Add(new BarEntry(position, (float)activity.Laps[4].AverageSpeed));
            }
            else if (activity.Laps != null && activity.Laps.Any())
            {
                entries.Add(new BarEntry(position, (float)activity.Laps[19].AverageSpeed));
            }
            else
            {
                entries.Add(new BarEntry(position, (float)activity.AverageSpeed));
            }
            BarDataSet barDataSet = new BarDataSet(entries, "");
            barDataSet.SetColor(red, 255);
            barDataSet.SetDrawValues(false);
            return barDataSet;
        }

        private BarDataSet TestToStackedBarsDataSet(ActivityDTO activity, float position)
        {
            try
            {
                // A value of 4 means that no lap among 0 to 3 went above the 85% threshold.
                int indexLap85Percent = 4;

                for (int i = 0; i < 4; i++)
                {
                    if (activity.Laps[i].AverageHeartRate > _vma85PercentBpm)
                    {
                        indexLap85Percent = i;
                        break;
                    }
                }

                int gap85Percent;

                // With no crossing, the interpolation spans laps 2 and 4 and skips lap 3 as
                // elsewhere; otherwise it starts from the lap before the crossing. A crossing at
                // lap 0 makes the lower index -1, which throws and falls to the catch.
                if (indexLap85Percent == 4)
                {
                    gap85Percent = 2;
                }
                else
                {
                    gap85Percent = indexLap85Percent - 1;
                }

                // Linear interpolation of the speed at which heart rate equals the 85% threshold.
                // Example: lower lap at 150 bpm and 10 km/h, crossing lap at 170 bpm and 12 km/h,
                // threshold 166.6: 16.6 * (2 / 20) = 1.66, so 11.66 km/h.
                double interval85 = (_vma85PercentBpm - activity.Laps[gap85Percent].AverageHeartRate) * ((activity.Laps[indexLap85Percent].AverageSpeed - activity.Laps[gap85Percent].AverageSpeed) / (activity.Laps[indexLap85Percent].AverageHeartRate - activity.Laps[gap85Percent].AverageHeartRate));

                double velocity85Percent = activity.Laps[gap85Percent].AverageSpeed + interval85;

                // The same index variable is reused to find the first of laps 0, 1, 2 and 4 above
                // the 70% threshold; if none is above it, the variable keeps its value from the
                // 85% search.
                for (int i = 0; i <= 4; i++)
                {
                    if (i != 3 && activity.Laps[i].AverageHeartRate > _vma70PercentBpm)
                    {
                        indexLap85Percent = i;
                        break;
                    }
                }

                int gap70Percent;
                double interval70, velocity70Percent;

                // When the first lap is already above 70% there is no lower lap to interpolate
                // from, so that lap's speed is used as it is.
                if (indexLap85Percent == 0)
                {
                    velocity70Percent = activity.Laps.FirstOrDefault().AverageSpeed;
                }
                else
                {
                    if (indexLap85Percent == 4)
                    {
                        gap70Percent = 2;
                    }
                    else
                    {
                        gap70Percent = indexLap85Percent - 1;
                    }
                    // Same interpolation as for 85%, solved for the 70% threshold.
                    interval70 = (_vma70PercentBpm - activity.Laps[gap70Percent].AverageHeartRate) * ((activity.Laps[indexLap85Percent].AverageSpeed - activity.Laps[gap70Percent].AverageSpeed) / (activity.Laps[indexLap85Percent].AverageHeartRate - activity.Laps[gap70Percent].AverageHeartRate));

                    velocity70Percent = activity.Laps[gap70Percent].AverageSpeed + interval70;
                }

                List<BarEntry> entries = new List<BarEntry>();
                // Stack segments from the bottom: up to the 70% speed, from 70% to 85%, and from
                // 85% to lap 4's speed, so the whole bar equals lap 4's speed.
                entries.Add(new BarEntry(position, new float[3] { (float)velocity70Percent, (float)velocity85Percent - (float)velocity70Percent, (float)activity.Laps[4].AverageSpeed - (float)velocity85Percent }));

                BarDataSet barDataSet = new BarDataSet(entries, "");
                barDataSet.SetColors(new int[3] { green, yellow, red });
                barDataSet.SetDrawValues(false);
                return barDataSet;
            }
            catch
            {
                // Any exception in the computation, such as a missing lap or the index -1, yields
                // a plain red bar of lap 4's speed.
                List<BarEntry> entries = new List<BarEntry>();
                entries.Add(new BarEntry(position, (float)activity.Laps[4].AverageSpeed));
                BarDataSet barDataSet = new BarDataSet(entries, "");
                barDataSet.SetDrawValues(false);
                barDataSet.SetColor(red, 255);
                return barDataSet;
            }
        }

        /// <summary>
        /// Called by the list adapter when a row's switch changes; position indexes both _allTests
        /// and _testsToShow, so it must be within their range.
        /// </summary>
        public void SwitchChanged(int position, bool show)
        {
            _testsToShow[position] = show;

            var testsToShow = new List<ActivityDTO>();

            for (int i = 0; i < _allTests.Count; i++)
            {
                if (_testsToShow[i])
                    testsToShow.Add(_allTests[i]);
            }

            // DrawChart reverses only this fresh list, never _allTests.
            DrawChart(testsToShow);
        }
    }

    /// <summary>
    /// Maps x-axis values to the date strings built in DrawChart and keeps the list it is given.
    /// </summary>
    public class LabelFormatter : Java.Lang.Object, IAxisValueFormatter
    {
        private List<string> _labels;

        public int DecimalDigits
        {
            // Returning -1 leaves no fixed number of decimal digits.
            get { return -1; }
        }

        public LabelFormatter(List<string> labels)
        {
            _labels = labels;
        }

        public string GetFormattedValue(float value, AxisBase axis)
        {
            // The value is shifted by one and truncated toward zero: 0.5 gives index 1 and -0.5
            // gives index 0. Any index past the last label yields an empty string.
            int x = (int)(value + 1);
            if (x <= _labels.Count - 1)
            {
                return _labels[x];
            }
            else
            {
                return "";
            }
        }
    }
}
