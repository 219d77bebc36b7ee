/*
 * Shows how a runner's race time is predicted to improve between a begin date and an end date for
 * 5 km, 10 km, a half marathon and a marathon. GetPredictions fetches a PerformancePredictionDTO
 * once in the background. Each tab picks that distance's beginner and experienced times, and
 * CalculateDatesAndPredictions spreads them into 17 dates and times stepped linearly from the
 * begin values to the end values. The seek bar indexes into those lists, updating the shown date,
 * time and pace per kilometre, and widens a filling layout in proportion to its progress. Until
 * the prediction arrives, the tabs do nothing and the seek bar only moves the fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;
using Android.Support.Design.Widget;
using LanneTra.BLL.Requests;
using LanneTra.Resources.Strings;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Views;
using System.Resources;
using System.Globalization;
using DrariZo.Models;
using Square.Picasso;
using AnswersKit;
using LanneTra.BLL.Json;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "PredictionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PredictionActivity : AppCompatActivity

    {
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        Android.Support.V7.Widget.Toolbar _toolbar;
        TabLayout _tabLayout;
        SeekBar _seekBar;
        LinearLayout _dotsBackgroundFillingLinear;

        TextView _yourTimePredictionTextView, _predictionDateTextView, _improvementInfoTextView,
            _improvementTimeTextView, _whenYouStartedTextView, _startTimeTextView,
            _seekBarStartTextView, _seekBarEndTextView, _paceValueTextView,
            _paceLabelTextView;
        ImageView _trophyImageview;
        ImageView _todayPredictionInfoImageView, _endPredictionInfoImageView;
        /// <summary>
        /// Pixel width the seek-bar fill scales against, set once in OnCreate.
        /// </summary>
        double screenWidthInPixels;

        DateTime _finalDate;
        DateTime _beginDate;
        TimeSpan _beginnerPrediction;
        TimeSpan _lannetraPrediction;
        PerformancePredictionDTO _predictionDTO;
        /// <summary>
        /// Parallel lists: entry i of _dates belongs with entry i of _predictions; both are rebuilt
        /// together.
        /// </summary>
        List<DateTime> _dates;
        List<TimeSpan> _predictions;
        /// <summary>
        /// Seek bar maximum and list length: the begin value, 15 linear steps and the end value
        /// make 17 entries.
        /// </summary>
        int _seekBarSteps = 17;
        /// <summary>
        /// Distance in km used as the pace divisor; kept in step with the selected tab.
        /// </summary>
        double _currentDistance = 5.0;
        LocalStorageManager _localStorageManager;
        IApiRequests _requests;
        SettingsApp _settings;
        ThemeManager _themeManager;
        string _token;

        protected override void OnCreate(Bundle savedInstanceState)
        {
           
            // Settings and theme are read before base.OnCreate and are used only to tint the
            // trophy icon.
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();
            _themeManager = new ThemeManager();
            

            // Draw theme's color under the status bar
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_NoActionBar);
            }

            // SetTheme above runs before base.OnCreate, so the fallback theme is in place when the
            // activity is created.
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ProgressPredictionLayout);
            
            // Resource Manager to read app texts
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            // Determine Culture for language selection
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Smallest width in dp times density gives pixels, for example 360 dp at density 3 is
            // 1080 px; as the activity is portrait-only, this is the screen width.
            int screenWidth = Resources.Configuration.SmallestScreenWidthDp;
            screenWidthInPixels = screenWidth * Resources.DisplayMetrics.Density;

            _localStorageManager = new LocalStorageManager();
            _requests = new JsonApiRequests();

            // Token sent with the prediction request.
            _token = _localStorageManager.ReadToken(this);

            InitializeViewComponents();
            // Runs after InitializeViewComponents because it writes into the views found there,
            // including the toolbar title.
            InitializeText();

            // async void: it returns at its first await, and the rest of the screen keeps working
            // while the request runs.
            GetPredictions();

            Answers.Instance.LogCustom("Performance Prediction Loaded");
        }

        private void InitializeViewComponents()
        {
            //ImageView
            _todayPredictionInfoImageView = FindViewById<ImageView>(Resource.Id.todayPredictionInfoImageView);
            _todayPredictionInfoImageView.Click += _todayPredictionInfoImageView_Click;
            _endPredictionInfoImageView = FindViewById<ImageView>(Resource.Id.endPredictionInfoImageView);
            _endPredictionInfoImageView.Click += _endPredictionInfoImageView_Click;

            //TextView
            _yourTimePredictionTextView = FindViewById<TextView>(Resource.Id.yourTimePredictionTextView);
            _predictionDateTextView = FindViewById<TextView>(Resource.Id.predictionDateTextView);
            _improvementInfoTextView = FindViewById<TextView>(Resource.Id.improvementInfoTextView);
            _improvementTimeTextView = FindViewById<TextView>(Resource.Id.improvementTimeTextView);
            _whenYouStartedTextView = FindViewById<TextView>(Resource.Id.whenYouStartedTextView);
            _startTimeTextView = FindViewById<TextView>(Resource.Id.startTimeTextView);
            _seekBarStartTextView = FindViewById<TextView>(Resource.Id.seekBarStartTextView);
            _seekBarEndTextView = FindViewById<TextView>(Resource.Id.seekBarEndTextView);
            _trophyImageview = FindViewById<ImageView>(Resource.Id.trophyImageView);
            _paceValueTextView = FindViewById<TextView>(Resource.Id.paceValueTextView);
            _paceLabelTextView = FindViewById<TextView>(Resource.Id.paceLabelTextView);

            //TabLayout
            _tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            // Tab positions 0 to 3 follow this order and match the cases in
            // _tabLayout_TabSelected.
            _tabLayout.AddTab(_tabLayout.NewTab().SetText("5 km"));
            _tabLayout.AddTab(_tabLayout.NewTab().SetText("10 km"));
            _tabLayout.AddTab(_tabLayout.NewTab().SetText(_resourceManager.GetString("app-planGoal-halfMarathon-label", _cultureInfo)));
            _tabLayout.AddTab(_tabLayout.NewTab().SetText(_resourceManager.GetString("app-planGoal-marathon-label", _cultureInfo)));
            _tabLayout.TabSelected += _tabLayout_TabSelected;

            GradientDrawable tabGradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { new Color(94, 122, 151), new Color(140, 152, 165) });
            tabGradient.SetCornerRadius(0f);

            _tabLayout.Background = tabGradient;

            //Toolbar
            // Find the toollbar view inside the activity layout
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            // Add padding to status bar
            var statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop,
                _toolbar.PaddingRight, _toolbar.PaddingBottom);

            // Add height to toolbar
            var lp = _toolbar.LayoutParameters;
            lp.Height = lp.Height + statusBarHeight;
            _toolbar.LayoutParameters = lp;

            //  Setps the navigation icon in the action bar.
            _toolbar.SetNavigationIcon(Resource.Drawable.secondary_baseline_arrow_back_24);

            // Navigation item click handler
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            GradientDrawable toolbarGradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { new Color(53, 96, 139), new Color(94, 122, 151) });
            toolbarGradient.SetCornerRadius(0f);

            _toolbar.Background = toolbarGradient;

           
           
            //SeekBar
            _seekBar = FindViewById<SeekBar>(Resource.Id.unfilledSeekBar);
            // With Max 17, progress runs from 0 to 17.
            _seekBar.Max = _seekBarSteps;
            _seekBar.ProgressChanged += _seekBar_ProgressChanged;

            _dotsBackgroundFillingLinear = FindViewById<LinearLayout>(Resource.Id.dotsBackgroundFillingLinearLayout);

            // The theme colour string is parsed and drawn over the icon with SrcAtop, tinting its
            // opaque pixels.
            _trophyImageview.SetColorFilter(Color.ParseColor(_themeManager.GetTheme(_settings.ThemeSelected)), PorterDuff.Mode.SrcAtop);

        }
        private void _endPredictionInfoImageView_Click(object sender, EventArgs e)
        {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetTitle(_resourceManager.GetString("app-information", _cultureInfo));
                builder.SetMessage(_resourceManager.GetString("app-prediction-finalInfo", _cultureInfo));
                // The empty handler means the button only dismisses the dialog.
                builder.SetPositiveButton("Ok", (a, b) =>
                {
                });
                RunOnUiThread(() => { builder.Show(); });
        }

        private void _todayPredictionInfoImageView_Click(object sender, EventArgs e)
        {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetTitle(_resourceManager.GetString("app-information", _cultureInfo));
                builder.SetMessage(_resourceManager.GetString("app-prediction-todayInfo", _cultureInfo));
                builder.SetPositiveButton("Ok", (a, b) =>
                {
                });
                RunOnUiThread(() => { builder.Show(); });
         
        }

        public int GetStatusBarHeight()
        {
            var result = 0;
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }

        private void InitializeText()
        {
            _yourTimePredictionTextView.Text = _resourceManager.GetString("app-prediction-TimePrediction", _cultureInfo);
            _improvementInfoTextView.Text = _resourceManager.GetString("app-prediction-Disclaimer", _cultureInfo);
            _whenYouStartedTextView.Text = _resourceManager.GetString("today", _cultureInfo);
            _seekBarStartTextView.Text = _resourceManager.GetString("today", _cultureInfo);
            _seekBarEndTextView.Text = _resourceManager.GetString("app-prediction-Final", _cultureInfo);
            _toolbar.Title = _resourceManager.GetString("app-menu-performance", _cultureInfo);
        }

        private void _tabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // A tab picked before the prediction has loaded is ignored, so nothing is computed
            // from a null DTO.
            if (_predictionDTO == null)
                return;

            switch (e.Tab.Position)
            {
                case 0:
                    _beginnerPrediction = _predictionDTO.FiveKmBeginnerTime;
                    _lannetraPrediction = _predictionDTO.FiveKmExperiencedTime;
                    _currentDistance = 5.0;
                    break;
                case 1:
                    _beginnerPrediction = _predictionDTO.TenKmBeginnerTime;
                    _lannetraPrediction = _predictionDTO.TenKmExperiencedTime;
                    _currentDistance = 10.0;
                    break;
                case 2:
                    _beginnerPrediction = _predictionDTO.HalfMarathonBeginnerTime;
                    _lannetraPrediction = _predictionDTO.HalfMarathonExperiencedTime;
                    // Half marathon and marathon distances in km, used only for the pace.
                    _currentDistance = 21.1;
                    break;
                case 3:
                    _beginnerPrediction = _predictionDTO.MarathonBeginnerTime;
                    _lannetraPrediction = _predictionDTO.MarathonExperiencedTime;
                    _currentDistance = 42.2;
                    break;
                // Any position outside 0 to 3 falls back to the 5 km values.
                default:
                    _beginnerPrediction = _predictionDTO.FiveKmBeginnerTime;
                    _lannetraPrediction = _predictionDTO.FiveKmExperiencedTime;
                    _currentDistance = 5.0;
                    break;
            }

            // Rebuilding from hours, minutes and seconds drops whole days and fractions of a
            // second, so 1.02:03:04.5 becomes 02:03:04.
            _beginnerPrediction = new TimeSpan(0, _beginnerPrediction.Hours, _beginnerPrediction.Minutes, _beginnerPrediction.Seconds);
            _lannetraPrediction = new TimeSpan(0, _lannetraPrediction.Hours, _lannetraPrediction.Minutes, _lannetraPrediction.Seconds);
            
            // Only the times and distance change here; the begin and end dates stay as
            // GetPredictions loaded them.
            CalculateDatesAndPredictions();

            // Resets the seek bar to the start, matching the begin values that
            // CalculateDatesAndPredictions has just displayed.
            _seekBar.Progress = 0;
        }

        private async void GetPredictions()
        {
            try
            {
                // Any failure leaves _predictionDTO null and ends the method, so the screen keeps
                // its static texts only.
                _predictionDTO = await _requests.RequestPerformancePredictionAsyncV2(_token);
            }
            catch (Exception)
            {
                return;
            }

            if (_predictionDTO == null)
                return;


           

            // The 5 km values are used first, matching the first tab.
            _beginnerPrediction = _predictionDTO.FiveKmBeginnerTime;
            _lannetraPrediction = _predictionDTO.FiveKmExperiencedTime;

           

            _beginnerPrediction = new TimeSpan(0, _beginnerPrediction.Hours, _beginnerPrediction.Minutes, _beginnerPrediction.Seconds);
            _lannetraPrediction = new TimeSpan(0, _lannetraPrediction.Hours, _lannetraPrediction.Minutes, _lannetraPrediction.Seconds);

            // The only place the dates are set; tab changes reuse them.
            _finalDate = _predictionDTO.EndDate;
            _beginDate = _predictionDTO.BeginDate;
            
            CalculateDatesAndPredictions();
        }

        private void CalculateDatesAndPredictions()
        {
            _dates = new List<DateTime>();
            _predictions = new List<TimeSpan>();

            // Example: with 17 seek bar steps there are 15 inner steps; 90 days give 6 days per
            // step, and 1800 s versus 1500 s gives a drop of 20 s per step.
            int steps = _seekBarSteps - 2;
            // Integer division truncates, so 100 days give 6-day steps, and the last gap to the
            // appended end date becomes 10 days.
            int datesStep = (int)(_finalDate.Subtract(_beginDate).TotalDays / steps);
            int predictionStep = (int)((_beginnerPrediction.TotalSeconds - _lannetraPrediction.TotalSeconds) / steps);

            _dates.Add(_beginDate);
            _predictions.Add(_beginnerPrediction);

            // Each entry is built from the previous one, so the steps accumulate linearly from the
            // begin values.
            for (int i = 0; i < steps; i++)
            {
                _dates.Add(_dates.Last().AddDays(datesStep));
                _predictions.Add(_predictions.Last().Subtract(new TimeSpan(0, 0, predictionStep)));
            }

            // The exact end values are appended last; in the 1800 s to 1500 s example, entries 15
            // and 16 both read 25:00.
            _dates.Add(_finalDate);
            _predictions.Add(_lannetraPrediction);

            // "d" is the short date pattern of the thread's current culture, not of _cultureInfo.
            _predictionDateTextView.Text = _beginDate.ToString("d");
            _improvementTimeTextView.Text = _beginnerPrediction.ToString("g");

            // Pace is minutes per km, for example 25 minutes over 5 km gives 05:00; the mm:ss
            // format shows no hours.
            TimeSpan paceInMinutes = TimeSpan.FromMinutes((_beginnerPrediction.TotalMinutes / _currentDistance));
            _paceValueTextView.Text = paceInMinutes.ToString(@"mm\:ss");
            _startTimeTextView.Text = _beginnerPrediction.ToString("g");
        }


        private void _seekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
           
            // Progress 17 gives a full width, for example 1080 px, and progress 0 gives zero.
            double percentage = ((double)e.Progress / (double)_seekBarSteps);
            ViewGroup.LayoutParams lp = _dotsBackgroundFillingLinear.LayoutParameters;
            lp.Width = (int)(screenWidthInPixels * percentage);

            _dotsBackgroundFillingLinear.LayoutParameters = lp;

            // Before the prediction arrives only the fill moves.
            if (_dates == null || _predictions == null)
                return;

            // Progress 0 and 1 both map to index 0 and progress 17 maps to 16, so the 17 list
            // entries cover the whole range.
            int dateIndex = e.Progress - 1 > 0 ? e.Progress - 1 : 0;
            _predictionDateTextView.Text = _dates[dateIndex].ToString("d");
            _improvementTimeTextView.Text = _predictions[dateIndex].ToString("g");

            TimeSpan paceInMinutes = TimeSpan.FromMinutes((_predictions[dateIndex].TotalMinutes / _currentDistance));
            _paceValueTextView.Text = paceInMinutes.ToString(@"mm\:ss");
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            OnBackPressed();
        }
    }
}
