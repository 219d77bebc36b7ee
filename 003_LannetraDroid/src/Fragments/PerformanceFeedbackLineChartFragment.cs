/*
 * Plots test results as speed against heart rate and lets the user choose which tests are drawn.
 * The tests and the user arrive as JSON in the fragment arguments; OnCreateView parses them, finds
 * the views and sets fonts and legend texts. LoadChart picks a default selection in _testsToShow,
 * a flag list parallel to _allTests, draws it and hands that same list plus this fragment to the
 * list adapter; switch changes come back through SwitchChanged, which redraws. UserVisibleHint and
 * three flags load the chart only while the page is shown and clear it when hidden. A menu item
 * opens a dimmed disclaimer popup.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;
using Square.Picasso;
using System;
using System.Threading;
using System.Collections.Generic;
using LanneTra.Resources.Strings;
using Newtonsoft.Json;
using LanneTra.Droid.Adapters;
using System.Linq;
using Android.Runtime;
using Android.Graphics.Drawables;
using LanneTra.Droid.Helpers;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;

namespace LanneTra.Droid.Fragments
{
    public class PerformanceFeedbackLineChartFragment : Android.Support.V4.App.Fragment, IPerformanceFeedbackLineChartSwitchListener
    {
        View _view;
        System.Resources.ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;

        Typeface _boldTypeFace;
        Typeface _regularTypeFace;
        Typeface _lightTypeFace;

        TextView _yAxisTextView;
        TextView _xAxisTextView;
        TextView _legend1TextView;
        TextView _legend2TextView;
        TextView _legend3TextView;
        TextView _legend4TextView;
        TextView _legend5TextView;
        LineChart _chart;
        ListView _listView;
        RelativeLayout _relative;
        /// <summary>
        /// Kept in argument order; the last entry is treated as the first, oldest test.
        /// </summary>
        List<ActivityDTO> _allTests;
        /// <summary>
        /// One flag per entry of _allTests at the same index; it stays null until LoadChart runs,
        /// so SwitchChanged relies on LoadChart having been called.
        /// </summary>
        List<bool> _testsToShow;
        /// <summary>
        /// StartTime of the last test, or the DateTime default when the list is empty; DrawChart
        /// paints the test with exactly this start time dark grey.
        /// </summary>
        DateTime _timeOfFirstTest;
        UserDTO _user;
        /// <summary>
        /// _fragmentVisible means the page became visible before it was resumed, so OnCreateView
        /// must load the chart; _fragmentOnCreated means it has been visible at least once, which
        /// gates clearing on hide.
        /// </summary>
        bool _fragmentResume = false;
        bool _fragmentVisible = false;
        bool _fragmentOnCreated = false;
        PopupWindow _popupWindow;
        LayoutInflater _inflater;

        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }
            set
            {
                base.UserVisibleHint = value;
                // If we are becoming visible, then...
                if (UserVisibleHint == true && IsResumed == true)
                {
                    // Already resumed, so the views exist and the chart can be loaded straight
                    // away.
                    _fragmentResume = true;
                    _fragmentVisible = false;
                    _fragmentOnCreated = true;
                    LoadChart();
                }
                else if (UserVisibleHint == true)
                {
                    // Visible but not resumed yet: the views may not exist, so loading is left to
                    // OnCreateView, which checks _fragmentVisible.
                    _fragmentResume = false;
                    _fragmentVisible = true;
                    _fragmentOnCreated = true;
                }
                else if (!UserVisibleHint && _fragmentOnCreated)
                {
                    // Hiding clears the chart and detaches the adapter; the _fragmentOnCreated
                    // check keeps this from running for a page that was never shown, when _chart
                    // and _listView may still be null.
                    _fragmentVisible = false;
                    _fragmentResume = false;
                    ClearChart();
                    _listView.Adapter = null;
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.LineChart, null);

            // Required for OnCreateOptionsMenu to be called, which adds the disclaimer item.
            HasOptionsMenu = true;

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            // Expects "tests" as a JSON array of ActivityDTO and "user" as a UserDTO.
            string allTestsJSON = Arguments.GetString("tests");
            string userJSON = Arguments.GetString("user");
            _allTests = JsonConvert.DeserializeObject<List<ActivityDTO>>(allTestsJSON);
            _user = JsonConvert.DeserializeObject<UserDTO>(userJSON);

            if (_allTests.Any())
            {
                // Any() guards the empty list; otherwise the last entry's start time marks the
                // oldest test.
                _timeOfFirstTest = _allTests.LastOrDefault().StartTime;
            }

            // Views must be found first because the font and text steps write to them.
            InitializeViewComponents();
            InitializeFontTypeFace();
            SetTexts();

            // Covers the case where UserVisibleHint became true before the view existed; when it
            // arrives while resumed, the setter loads the chart instead.
            if (!_fragmentResume && _fragmentVisible)
            {
                LoadChart();
            }
            return _view;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.disclamer_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the disclaimer item is handled here; every item still goes on to the base
            // implementation.
            int id = item.ItemId;
            if (id == Resource.Id.action_disclamer)
            {
                ShowDisclamer();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Builds a new full-screen popup on each call and stores it in _popupWindow, which the
        /// close handler dismisses.
        /// </summary>
        private void ShowDisclamer()
        {
            _inflater = (LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService);
            View popupView = _inflater.Inflate(Resource.Layout.GraphDisclamerPopUp, null);
            _popupWindow = new PopupWindow(popupView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // PopupWindow elevation is only available from API 21, hence the version check.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _popupWindow.Elevation = 5.0f;
            }
            ImageView closeImageView = (ImageView)popupView.FindViewById(Resource.Id.closeImageView);
            closeImageView.Click += closeImageView_Click;
            TextView titleTextView = popupView.FindViewById<TextView>(Resource.Id.popup_title_textView);
            TextView text1 = popupView.FindViewById<TextView>(Resource.Id.text1);
            TextView text2 = popupView.FindViewById<TextView>(Resource.Id.text2);
            TextView text3 = popupView.FindViewById<TextView>(Resource.Id.text3);

            titleTextView.Typeface = _boldTypeFace;
            text1.Typeface = _regularTypeFace;
            text2.Typeface = _regularTypeFace;
            text3.Typeface = _regularTypeFace;

            titleTextView.Text = _resourceManager.GetString("app-graph-titleInfo", _cultureInfo);
            text1.Text = _resourceManager.GetString("app-graph-text1Info", _cultureInfo);
            text2.Text = _resourceManager.GetString("app-graph-text2Info", _cultureInfo);
            text3.Text = _resourceManager.GetString("app-graph-text3Info", _cultureInfo);

            // Dimming is set after showing, because only then is the popup attached to a window
            // with WindowManager layout params.
            _popupWindow.ShowAtLocation(_relative, Android.Views.GravityFlags.Center, 0, 0);
            IWindowManager manager = Activity.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            try
            {
                // When the popup wraps its content in a container, that parent carries the window
                // params; assigning DimBehind replaces any other flags, and 0.8 dims most of what
                // lies behind.
                View popupContentView = (View)_popupWindow.ContentView.Parent;
                WindowManagerLayoutParams popupLayoutParams = (WindowManagerLayoutParams)popupContentView.LayoutParameters;
                popupLayoutParams.Flags = WindowManagerFlags.DimBehind;
                popupLayoutParams.DimAmount = 0.8f;
                manager.UpdateViewLayout(popupContentView, popupLayoutParams);
            }
            catch (Exception)
            {
                // If the parent lookup or cast throws, the inflated view is taken as the window
                // root and its own params are updated instead.
                WindowManagerLayoutParams layoutParams = (WindowManagerLayoutParams)popupView.LayoutParameters;
                layoutParams.Flags = WindowManagerFlags.DimBehind;
                layoutParams.DimAmount = 0.8f;
                manager.UpdateViewLayout(popupView, layoutParams);
            }
        }

        void closeImageView_Click(object sender, EventArgs e)
        {
            _popupWindow.Dismiss();
        }

        private void ClearChart()
        {
            // An empty chart is left alone; ClearValues drops the data sets, Clear resets the
            // chart and Invalidate forces a redraw.
            if (!_chart.IsEmpty)
            {
                _chart.ClearValues();
                _chart.Clear();
                _chart.Invalidate();
            }
        }

        private void LoadChart()
        {
            // Rebuilt on every load, so choices made through SwitchChanged go back to the default
            // each time the page becomes visible again.
            _testsToShow = new List<bool>();
            foreach (var test in _allTests)
            {
                _testsToShow.Add(false);
            }
            // The default selection is the first three tests plus the last one: five tests give
            // true, true, true, false, true; two give true, true; none leaves the list empty.
            if (_allTests.Count >= 3)
            {
                for (int i = 0; i < 3; i++)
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
            // Any() guards the empty list; with one to three tests the last flag is already true
            // and this assignment changes nothing.
            if (_testsToShow.Any())
            {
                _testsToShow[_testsToShow.Count - 1] = true;
            }


            List<ActivityDTO> activitiesToShowOnChart = new List<ActivityDTO>();
            for (var i = 0; i < _allTests.Count; i++)
            {
                if (_testsToShow[i])
                {
                    activitiesToShowOnChart.Add(_allTests[i]);
                }
            }
            StyleChart();
            DrawChart(activitiesToShowOnChart);
            // The adapter receives the same _testsToShow instance and this fragment as its
            // listener, so the flags it displays and the flags SwitchChanged edits are one list.
            _listView.Adapter = new PerformanceFeedbackLineChartListAdapter(Activity, _allTests, _testsToShow, this);
        }
        
        private void InitializeViewComponents()
        {
            _chart = _view.FindViewById<LineChart>(Resource.Id.chart);
            _yAxisTextView = _view.FindViewById<TextView>(Resource.Id.yAxis);
            _xAxisTextView = _view.FindViewById<TextView>(Resource.Id.xAxis);
            _listView = _view.FindViewById<ListView>(Resource.Id.listView);
            _legend1TextView = _view.FindViewById<TextView>(Resource.Id.legend1);
            _legend2TextView = _view.FindViewById<TextView>(Resource.Id.legend2);
            _legend3TextView = _view.FindViewById<TextView>(Resource.Id.legend3);
            _legend4TextView = _view.FindViewById<TextView>(Resource.Id.legend4);
            _legend5TextView = _view.FindViewById<TextView>(Resource.Id.legend5);
            _relative = _view.FindViewById<RelativeLayout>(Resource.Id.customFragmentContainer);
        }

        /// <summary>
        /// Only axis titles and legends are styled here; the regular face is kept for StyleChart
        /// and the popup, and bold also serves the popup title.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            _boldTypeFace = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _regularTypeFace = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _lightTypeFace = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _xAxisTextView.Typeface = _boldTypeFace;
            _yAxisTextView.Typeface = _boldTypeFace;
            _legend1TextView.Typeface = _boldTypeFace;
            _legend2TextView.Typeface = _boldTypeFace;
            _legend3TextView.Typeface = _boldTypeFace;
            _legend4TextView.Typeface = _boldTypeFace;
            _legend5TextView.Typeface = _boldTypeFace;
        }

        private void SetTexts()
        {
            _legend1TextView.Text = _resourceManager.GetString("app-graph-test36HR", _cultureInfo);
            _legend2TextView.Text = _resourceManager.GetString("app-graph-test36WTHR", _cultureInfo);
            _legend3TextView.Text = _resourceManager.GetString("app-graph-3or6mTest", _cultureInfo);
            _legend4TextView.Text = _resourceManager.GetString("app-graph-mostRecentTestSelected", _cultureInfo);
            _legend5TextView.Text = _resourceManager.GetString("app-graph-oldestTest", _cultureInfo);

            // The units are appended outside the localized strings, so they stay the same in every
            // language.
            _yAxisTextView.Text = _resourceManager.GetString("app-graph-speed", _cultureInfo) + " (km/h)";
            _xAxisTextView.Text = _resourceManager.GetString("app-graph-heartrate", _cultureInfo) + " (bpm)";
        }

        /// <summary>
        /// Runs both before and after data is assigned in DrawChart; AnimateY at the end replays
        /// the 1000 ms vertical animation each time.
        /// </summary>
        private void StyleChart()
        {
            //Y-Axis
            _chart.SetDescription("");
            _chart.AxisLeft.GridColor = Color.ParseColor("#4dffffff");
            _chart.AxisLeft.TextColor = Color.ParseColor("#ffffff");
            _chart.AxisLeft.SetDrawAxisLine(false);
            _chart.AxisLeft.TextColor = Color.ParseColor("#ffffff");
            _chart.AxisLeft.Typeface = _regularTypeFace;
            _chart.AxisLeft.TextSize = 14;
            // Only the left axis shows the speed scale.
            _chart.AxisRight.Enabled = false;

            //X-Axis
            _chart.XAxis.Position = XAxis.XAxisPosition.Bottom;
            _chart.XAxis.SetDrawAxisLine(false);
            _chart.XAxis.SetDrawGridLines(false);
            _chart.XAxis.TextColor = Color.ParseColor("#ffffff");
            _chart.XAxis.Typeface = _regularTypeFace;
            _chart.XAxis.TextSize = 14;

            //Legend
            _chart.Legend.Enabled = true;
            // An empty custom legend stops the chart drawing its own entries; the legend TextViews
            // filled in SetTexts explain the colours.
            _chart.Legend.SetCustom(new int[0], new string[0]);
            _chart.Legend.MaxSizePercent = 5.0f;
            // The chart is display-only; selection happens through the list switches.
            _chart.SetTouchEnabled(false);
            _chart.AnimateY(1000);
        }

        /// <summary>
        /// Given null or an empty list, the chart is left as it was.
        /// </summary>
        private void DrawChart(List<ActivityDTO> activities)
        {
            if (activities != null && activities.Any())
            {
                bool first = true;
                int colorRed = Color.ParseColor("#F90202");
                int colorDarkGrey = Color.ParseColor("#3A3A3A");
                int colorBlue = Color.ParseColor("#005392");
                int colorFaded = Color.White;
                // Old data sets are removed before the new LineData is built.
                if (!_chart.IsEmpty)
                {
                    _chart.ClearValues();
                    _chart.Clear();
                    _chart.Invalidate();
                }
                LineData data = new LineData();
                // Colour depends on position and start time: the first activity is red, a later
                // one whose StartTime equals _timeOfFirstTest is dark grey, and the others are
                // white, or blue for full tests without heart rates. With five tests flagged true,
                // true, true, false, true, index 0 is red, 1 and 2 are white or blue, and 4 is
                // dark grey. A single selected test is red even when it is the oldest.
                for (int i = 0; i < activities.Count; i++)
                {
                    // Three shapes: a full running test with heart rates becomes a curve, one
                    // without heart rates becomes one point at an estimated maximum heart rate,
                    // and any other activity type becomes one point.
                    if (activities[i].ActivityType == ActivityType.RunningTrainingTest)
                    {
                        if (activities[i].HeartRates != null && activities[i].HeartRates.Any())
                        {
                            if (first)
                            {
                                data.AddDataSet(FullTestToDataSet(activities[i].Laps, colorRed));
                            }
                            else
                            {
                                if (activities[i].StartTime == _timeOfFirstTest)
                                {
                                    data.AddDataSet(FullTestToDataSet(activities[i].Laps, colorDarkGrey));
                                }
                                else
                                {
                                    data.AddDataSet(FullTestToDataSet(activities[i].Laps, colorFaded));
                                }
                            }
                        }
                        else
                        {
                            if (first)
                            {
                                // Lap index 4 supplies the speed, so such a test needs at least
                                // five laps.
                                data.AddDataSet(FullTestWithoutHRToDataSet(activities[i].Laps[4], colorRed));
                            }
                            else
                            {
                                if (activities[i].StartTime == _timeOfFirstTest)
                                {
                                    data.AddDataSet(FullTestWithoutHRToDataSet(activities[i].Laps[4], colorDarkGrey));
                                }
                                else
                                {
                                    data.AddDataSet(FullTestWithoutHRToDataSet(activities[i].Laps[4], colorBlue));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (first)
                        {
                            data.AddDataSet(ShortTestToDataSet(activities[i], colorRed));
                        }
                        else
                        {
                            if (activities[i].StartTime == _timeOfFirstTest)
                            {
                                data.AddDataSet(ShortTestToDataSet(activities[i], colorDarkGrey));
                            }
                            else
                            {
                                data.AddDataSet(ShortTestToDataSet(activities[i], colorFaded));
                            }
                        }
                    }
                    first = false;
                }
                // Auto-scaling fits the axes to the selected data; StyleChart runs again after the
                // data is set, which also covers redraws from SwitchChanged that bypass LoadChart.
                _chart.Data = data;
                _chart.AutoScaleMinMaxEnabled = true;
                StyleChart();
            }
        }

        private LineDataSet ShortTestToDataSet(ActivityDTO activity, int color)
        {
            List<Entry> entries = new List<Entry>();
            // With laps, the lap at index 19 is used, so a non-empty lap list needs at least 20
            // laps; without laps the activity's own averages are plotted. Each entry's x is heart
            // rate and y is speed, matching the axis titles.
            if(activity.Laps != null && activity.Laps.Any())
            {
                entries.Add(new Entry(activity.Laps[19].AverageHeartRate, (float)activity.Laps[19].AverageSpeed));
            }else{
                entries.Add(new Entry(activity.AverageHeartRate, (float)activity.AverageSpeed));
            }
            LineDataSet set = new LineDataSet(entries, "");
            set.LineWidth = 2;
            set.SetDrawValues(false);

            // A one-point set shows no line, so the dark-grey hole inside the coloured circle is
            // what marks it.
            set.SetDrawCircleHole(true);
            set.SetCircleColorHole(Color.ParseColor("#3a3a3a"));
            set.SetCircleColor(color);
            return set;
        }

        private LineDataSet FullTestWithoutHRToDataSet(LapDTO vmaLap, int color)
        {
            // Age is the current year minus the birth year, ignoring the month; at age 30 the
            // estimate is 196 bpm for Gender.Male and 190 for any other value.
            float estimatedMaxHeartRate;
            if (_user.Gender == Gender.Male)
            {
                estimatedMaxHeartRate = 226 - (DateTime.Now.Year - _user.Birthday.Year);
            }
            else
            {
                estimatedMaxHeartRate = 220 - (DateTime.Now.Year - _user.Birthday.Year);
            }
            List<Entry> entries = new List<Entry>() { new Entry(estimatedMaxHeartRate, (float)vmaLap.AverageSpeed) };

            LineDataSet set = new LineDataSet(entries, "");
            set.LineWidth = 2;
            set.SetDrawCircleHole(false);
            set.SetDrawValues(false);
            set.SetColor(color, 255);
            set.SetCircleColor(color);
            return set;
        }

        private LineDataSet FullTestToDataSet(List<LapDTO> laps, int color)
        {
            // Laps 0, 1, 2 and 4 become the points, lap 3 is not plotted, and the list must hold
            // at least five laps.
            var points = new List<Entry>()
            {
                new Entry(laps[0].AverageHeartRate, (float)laps[0].AverageSpeed),
                new Entry(laps[1].AverageHeartRate, (float)laps[1].AverageSpeed),
                new Entry(laps[2].AverageHeartRate, (float)laps[2].AverageSpeed),
                new Entry(laps[4].AverageHeartRate, (float)laps[4].AverageSpeed)
            };

            LineDataSet set = new LineDataSet(points, "");
            set.LineWidth = 2;
            set.SetDrawCircleHole(false);
            set.SetDrawValues(false);
            // Cubic Bezier mode smooths the line between the four points.
            set.SetMode(LineDataSet.Mode.CubicBezier);
            set.SetColor(color, 255);
            set.SetCircleColor(color);
            return set;
        }

        /// <summary>
        /// Listener callback: position indexes both _testsToShow and _allTests, so it must fall in
        /// their shared range, and LoadChart must already have created the flags.
        /// </summary>
        public void SwitchChanged(int position, bool show)
        {
            _testsToShow[position] = show;
           
            List<ActivityDTO> activitiesToShowOnChart = new List<ActivityDTO>();
            for (var i = 0; i < _allTests.Count; i++)
            {
                if (_testsToShow[i])
                {
                    activitiesToShowOnChart.Add(_allTests[i]);
                }
            }

            // Redraws from the updated flags without replacing the adapter.
            DrawChart(activitiesToShowOnChart);
        }
    }
}
