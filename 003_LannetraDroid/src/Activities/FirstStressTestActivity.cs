/*
 * Runs the screen for a first stress test. It builds a fixed sequence of exercises and hands that
 * sequence, plus the coaching requirements, to StressTestService through static fields. It then
 * sends user commands to the service as intents whose actions include MainAction, Start,
 * SendDataBack, Stop and LeaveTracking. OnStart checks the fine-location permission on API 23 and
 * up before StartingService runs, and StartingService chooses its branch from the service's static
 * flags. Public methods update the screen, most of them by posting view changes with
 * RunOnUiThread. A receiver for the UIUpdate broadcast is registered in OnResume and removed in
 * OnStop.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using Android.Locations;
using LanneTra.Droid.Adapters;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Graphics;
using LanneTra.Droid.Fragments;

using Plugin.BLE.Abstractions.Exceptions;
using LanneTra.BLL;
using DrariZo.Models.Enums;
using DrariZo.Models.DTO;
using LanneTra.Droid.Models;
using CrashlyticsKit;
using AnswersKit;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Portrait only. SingleTop reuses an instance that is already on top of the task instead of
    /// stacking a second copy when this activity is launched again.
    /// </summary>
    [Activity(Label = "FirstStressTestActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class FirstStressTestActivity : AppCompatActivity
    {
        #region FIELDS
        /// <summary>
        /// Backing field for Duration; its setter also rewrites the timer text.
        /// </summary>
        private TimeSpan _duration;

        private Toolbar _toolbar;
        private ImageView _gpsSignalIndicatorImageView;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Set while the GPS prompt in StartingGps is open, so the polling loop does not stack a
        /// second dialog.
        /// </summary>
        private bool _isAlertDialogShown;
        private LocationManager _locationManager;

        /// <summary>
        /// Last values given to UpdateUi(double, double), kept so the parameterless UpdateUi can
        /// redraw them.
        /// </summary>
        private double _totalDistance;
        private double _averageSpeed;

        private TextView _timerTextView;
        private TextView _distanceTotalTextView;
        private TextView _averageSpeedTextView;

        private TextView _instantHeartrateTextView;
        private TextView _averageHeartrateTextView;

        private ImageView _heartImageView;
        private ImageView _distanceImageView;
        private ImageView _averageSpeedImageView;
        private ImageView _averageHeartRateImageView;

        private Button _unlockButton;
        private Button _startTrackingButton;
        private Button _stopTrackingButton;
        private LinearLayout _buttonPauseStopLayout;
        private ListView _exercisesListView;

        private ProgressBar _progressBar;
        /// <summary>
        /// While true, the stop button shows no text until UnlockPauseStop runs.
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// Set to false in OnResume and true in OnPause, so it tells whether the activity is in the
        /// foreground.
        /// </summary>
        public bool IsBackground;

        private bool _isPreload;

        private LocalStorageManager _localStorageManager;

        /// <summary>
        /// Static so the requirements outlive this instance; StartingService copies the reference
        /// into StressTestService. It is read in LoadStressTestItems, so it must be set before the
        /// service is first started from here: OnCreate reads the stored requirements when unset.
        /// </summary>
        public static CoachingPlanRequirementsDTO _requirements;

        private UserDTO _user;

        private SettingsApp _settings;

        /// <summary>
        /// Static and shared: StartingService gives the same list reference to StressTestService,
        /// and UpdateTrainingItemsUI rebuilds the list view from whatever this list holds at that
        /// moment.
        /// </summary>
        public static List<StressTestExerciseItemDTO> _stressTestItems;

        private StressTestExerciseAdapter _exercisesListAdapter;

        /// <summary>
        /// Intent that targets StressTestService. It is null until StartingService first runs,
        /// which is why the back and navigation handlers check it before use.
        /// </summary>
        private Android.Content.Intent _service;

        private FirstStressTestBroadcastReceiver _firstStressTestBroadcastReceiver;
        #endregion

        #region INITIALISATION ACTIVITY
        protected override void OnCreate(Bundle bundle)
        {
            // Settings are read first because InitializeViewComponents later calls GetTheme, which
            // depends on _settings.
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();

            // On SDK 20 and above, the layout is drawn behind a transparent status bar; the
            // toolbar padding below makes up for the space this hides.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                // The theme is applied before base.OnCreate and SetContentView, so the inflated
                // views pick it up.
                SetTheme(Resource.Style.AppTheme);
            }

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ActivityStressTest);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;

            // Every resource string lookup in this class uses the culture chosen here.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // The status bar height is added to the toolbar's top padding and to its height. For
            // example, with a 72 px status bar, top padding 0 and height 168, the result is
            // padding 72 and height 240, so the title sits below the status bar.
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft,
                statusBarHeight + _toolbar.PaddingTop,
                _toolbar.PaddingRight,
                _toolbar.PaddingBottom);
            ViewGroup.LayoutParams lp = _toolbar.LayoutParameters;
            lp.Height += statusBarHeight;
            _toolbar.LayoutParameters = lp;
            _toolbar.Title = _resourceManager.GetString("app-monthTest-title", _cultureInfo);
            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(Resource.Drawable.ic_back_arrow);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            // Vertical two-colour gradient with square corners, used as the toolbar background.
            Android.Graphics.Drawables.GradientDrawable gradientDrawable = new Android.Graphics.Drawables.GradientDrawable(
                                Android.Graphics.Drawables.GradientDrawable.Orientation.TopBottom,
            new int[] { new Android.Graphics.Color(53, 96, 139), new Android.Graphics.Color(140, 152, 165) });
            gradientDrawable.SetCornerRadius(0f);
            _toolbar.Background = gradientDrawable;

            _localStorageManager = new LocalStorageManager();
            _user = _localStorageManager.ReadUserProfile(this);
            // Requirements come from local storage only when nothing has set the static field yet.
            // An earlier value, from this or a previous instance, is kept.
            if (_requirements == null)
                _requirements = Newtonsoft.Json.JsonConvert.DeserializeObject<CoachingPlanRequirementsDTO>(_localStorageManager.ReadRequirements(this));

            // InitializeViewComponents must run first, because the text and font setup below
            // dereference the view fields it fills.
            InitializeViewComponents();
            InitializeActivityText();
            this.InitializeFontTypeFace();

            // The receiver is created once here and registered only while the activity is resumed.
            _firstStressTestBroadcastReceiver = new FirstStressTestBroadcastReceiver(this);

            Crashlytics.Instance.Log("OnCreateFirstStressTest");
            Answers.Instance.LogCustom("First performance test tracking loaded");
        }

        /// <summary>
        /// Nothing is awaited inside, so the method completes synchronously. If the permission is
        /// already granted, the service starts at once. Otherwise the permission is requested with
        /// request code 0 whether or not a rationale should be shown, and
        /// OnRequestPermissionsResult continues the flow.
        /// </summary>
        private async Task GetLocationCompatAsync()
        {
            
            String[] PERMISSIONS_LOCATION = {
                Android.Manifest.Permission.AccessFineLocation};

            if ((int)Android.Support.V4.Content.ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == (int)Android.Content.PM.Permission.Granted)
            {
                StartingService();
                return;
            }
            else
            {
                if (Android.Support.V4.App.ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation))
                {
                    Android.Support.V4.App.ActivityCompat.RequestPermissions(this, PERMISSIONS_LOCATION, 0);
                    return;
                }
                else
                {
                    Android.Support.V4.App.ActivityCompat.RequestPermissions(this, PERMISSIONS_LOCATION, 0);
                }
            }
        }

        /// <summary>
        /// Handles only request code 0. The service starts only when the first result is Granted. A
        /// denial or an empty result array leaves the service unstarted and the start button in its
        /// waiting state.
        /// </summary>
        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            switch (requestCode)
            {
                case 0:
                    if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                        StartingService();
                    return;
                default: return;
            }
        }

        /// <summary>
        /// Entry point after the location permission is confirmed; it relies on OnCreate having set
        /// _user, _requirements and the list view. If the service is not running yet, the exercises
        /// are built, handed to the service and the flag is raised before MainAction is sent. If a
        /// run is already active in the service, the UI switches to tracking and asks for current
        /// data, and a pending abort request opens the stop confirmation. Otherwise the start
        /// button reflects whether a location fix exists.
        /// </summary>
        private void StartingService()
        {
            _service = new Intent(this, typeof(StressTestService));

            if (!StressTestService.IS_SERVICE_RUNNING)
            {
                LoadStressTestItems();
                _service.SetAction("MainAction");
                // The static references must be set before StartService below, because they are
                // how the service receives the plan and item list.
                StressTestService._requirements = _requirements;
                StressTestService._stressTestItems = _stressTestItems;
                // Raised here, before the service has started, so a second StartingService call,
                // for example from a later OnStart, takes the else branch.
                StressTestService.IS_SERVICE_RUNNING = true;
            }
            else
            {
                if (StressTestService.IS_ACTIVITY_STARTED)
                {
                    StartTracking();
                    _service.SetAction("SendDataBack");
                    if (StressTestService.WANTS_TO_ABORT)
                    {
                        StopTracking();
                    }
                }
                else
                {
                    ToggleCanStartRun(StressTestService.IS_LOCATION_FOUND);
                }
            }

            // Runs in every branch, with whatever action was set above; in the final branch the
            // intent has no action.
            StartService(_service);
        }
        /// <summary>
        /// Looks up the platform's status_bar_height dimension. Returns 0 if the identifier is not
        /// found, and then no toolbar offset is added.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
        /// <summary>
        /// Maps ThemeSelected values 0 to 12 to a hex colour string for Color.ParseColor. Any other
        /// value falls back to the colour for 0.
        /// </summary>
        public string GetTheme()
        {
            switch (_settings.ThemeSelected)
            {
                case 0:
                    return "#F44336";
                case 1:
                    return "#E91E63";
                case 2:
                    return "#9C27B0";
                case 3:
                    return "#673AB7";
                case 4:
                    return "#3F51B5";
                case 5:
                    return "#2196F3";
                case 6:
                    return "#03A9F4";
                case 7:
                    return "#00BCD4";
                case 8:
                    return "#009688";
                case 9:
                    return "#4CAF50";
                case 10:
                    return "#8BC34A";
                case 11:
                    return "#CDDC39";
                case 12:
                    return "#FF9800";
                default:
                    return "#F44336";
            }
        }
        /// <summary>
        /// Leaving is blocked while a run is active or _isPreload is set. The service is told
        /// LeaveTracking only if it was ever started, and then HomeActivity is opened.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            if (!IsRunning && !_isPreload)
            {
                if (_service != null)
                {
                    _service.SetAction("LeaveTracking");
                    StartService(_service);
                }
                Intent i = new Intent(ApplicationContext, typeof(HomeActivity));
                StartActivity(i);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Must be matched by the UnregisterReceiver call in OnStop.
            RegisterReceiver(_firstStressTestBroadcastReceiver, new IntentFilter("UIUpdate"));
            // When coming back to a running session, the unlock button is shown and the service is
            // asked to resend its current data so the screen catches up.
            if (IsRunning)
            {
                _unlockButton.Visibility = ViewStates.Visible;
                _service.SetAction("SendDataBack");
                StartService(_service);
            }

            IsBackground = false;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // When the screen goes to the background during a run, the stop control ends up locked
            // again with its text cleared.
            if (IsRunning)
            {
                _unlockButton.Visibility = ViewStates.Visible;
                UnlockPauseStop();
                _isLocked = true;
                _stopTrackingButton.Text = string.Empty;
            }

            IsBackground = true;
        }

        protected override void OnStop()
        {
            // Exceptions from unregistering are swallowed so that base.OnStop always runs.
            try
            {
                UnregisterReceiver(_firstStressTestBroadcastReceiver);
            }
            catch {}

            base.OnStop();
        }

        /// <summary>
        /// Skipped while a run is active, so returning from the background does not restart the
        /// service setup; OnResume requests fresh data instead. Below API 23, location permission
        /// is granted at install, so the service starts directly.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();
            
            if (!IsRunning)
            {
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    await GetLocationCompatAsync();
                }
                else
                {
                    StartingService();
                }
            }
        }

        /// <summary>
        /// Same rule as the toolbar back arrow: back does nothing during a run or while _isPreload
        /// is set, and otherwise leaves for HomeActivity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!IsRunning && !_isPreload)
            {
                if (_service != null)
                {
                    _service.SetAction("LeaveTracking");
                    StartService(_service);
                }
                Intent i = new Intent(ApplicationContext, typeof(HomeActivity)); ;
                StartActivity(i);
            }
        }

        #endregion

        #region INDICATORS DATA PROPERTIES

        /// <summary>
        /// The setter can be called from any thread, because the text change is posted to the UI
        /// thread. Only the minutes and seconds components are shown, each as two digits. For
        /// example, 9 min 5 s shows "09:05", and 65 minutes shows "05:00" because TimeSpan.Minutes
        /// drops whole hours.
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
            set
            {
                _duration = value;
                this.RunOnUiThread(() =>
                {
                    _timerTextView.Text = string.Format("{0}:{1}",
                        _duration.Minutes.ToString("D2"),
                        _duration.Seconds.ToString("D2"));
                });
            }
        }

        /// <summary>
        /// Set to true by StartTracking and to false by AbortActivity. It gates OnStart, OnResume,
        /// OnPause and both back paths.
        /// </summary>
        public bool IsRunning { get; set; }

        #endregion

        private void InitializeActivityText()
        {
            // The start button begins in the waiting-for-location state until ToggleCanStartRun
            // changes it.
            _startTrackingButton.Text = _resourceManager.GetString("waitingForLocationText", _cultureInfo);
            _stopTrackingButton.Text = string.Empty;
        }

        private void InitializeViewComponents()
        {
            _gpsSignalIndicatorImageView = FindViewById<ImageView>(Resource.Id.gps_signal_indicator_image_view);

            // The GPS indicator starts red, the same colour SetGpsSignalIndicator uses for
            // accuracy above 100.
            _gpsSignalIndicatorImageView.SetColorFilter(Color.Red);
            
            _timerTextView = FindViewById<TextView>(Resource.Id.timer_textview);

            _distanceTotalTextView = FindViewById<TextView>(Resource.Id.total_distance_textview1);
            _averageSpeedTextView = FindViewById<TextView>(Resource.Id.average_speed_textview1);

            _startTrackingButton = FindViewById<Button>(Resource.Id.start_tracking_button);
            _stopTrackingButton = FindViewById<Button>(Resource.Id.stop_tracking_button);
            _unlockButton = FindViewById<Button>(Resource.Id.unlock_button);

            _instantHeartrateTextView = FindViewById<TextView>(Resource.Id.instant_hr_textview1);
            _averageHeartrateTextView = FindViewById<TextView>(Resource.Id.average_hr_textview1);

            _buttonPauseStopLayout = FindViewById<LinearLayout>(Resource.Id.button_pause_stop_layout);

            _exercisesListView = FindViewById<ListView>(Resource.Id.exercisesListView);

            _heartImageView = FindViewById<ImageView>(Resource.Id.heart_imageView);
            _distanceImageView = FindViewById<ImageView>(Resource.Id.distance_imageView);
            _averageSpeedImageView = FindViewById<ImageView>(Resource.Id.average_speed_imageView);
            _averageHeartRateImageView = FindViewById<ImageView>(Resource.Id.average_hr_imageView);

            // All four statistic icons are tinted with the colour for the selected theme.
            _heartImageView.SetColorFilter(Color.ParseColor(GetTheme()));
            _distanceImageView.SetColorFilter(Color.ParseColor(GetTheme()));
            _averageHeartRateImageView.SetColorFilter(Color.ParseColor(GetTheme()));
            _averageSpeedImageView.SetColorFilter(Color.ParseColor(GetTheme()));

            // The three click handlers only forward to UnlockPauseStop, RequestStart and
            // StopTracking; none of them checks IsRunning or _isLocked itself.
            _unlockButton.Click += (a, b) =>
            {
                UnlockPauseStop();
            };

            _progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            _startTrackingButton.Click += (a, b) =>
            {
                RequestStart();
            };

            _stopTrackingButton.Click += (a, b) =>
            {
                StopTracking();
            };

            // Initial timer text, shown before any Duration update.
            _timerTextView.Text = "10:00";

            _stopTrackingButton.Text = string.Empty;
        }

        /// <summary>
        /// Builds 21 items in this order: a 10 min warm-up; step 2 with three 10 s knee rounds,
        /// each followed by a 20 s rest; step 3 with the same pattern for heels; step 4 with three
        /// 10 s sprints and rests only between them; a 3 min long rest; the test; and a 10 min
        /// regeneration. It needs _user, _requirements and _exercisesListView already set.
        /// </summary>
        private void LoadStressTestItems()
        {
            // The target heart rate is 65% of (220 minus age) for Gender.Male and of (226 minus
            // age) for any other value. Age is only the difference in calendar years. For example,
            // a male aged 40 gives 180 × 0.65 = 117, shown as "117", and a female aged 40 gives
            // 186 × 0.65 = 120.9, shown as "121".
            double maxHeartRate;
            if (_user.Gender == Gender.Male)
            {
                maxHeartRate = (220 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }
            else
            {
                maxHeartRate = (226 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }

            _stressTestItems = new List<StressTestExerciseItemDTO>();
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-profilePlan-step", _cultureInfo), _resourceManager.GetString("app-stress-heatingTenMinuts", _cultureInfo), string.Format("{0}{1}", maxHeartRate.ToString("0"), _resourceManager.GetString("app-stress-hpm", _cultureInfo)), new TimeSpan(0, 10, 0), ExerciseTestType.Heating));

            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-stressTest-knees", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Knees));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-stressTest-knees", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Knees));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-stressTest-knees", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Knees));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 2", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));

            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-stressTest-heels", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Heels));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-stressTest-heels", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Heels));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-stressTest-heels", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Heels));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 3", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));

            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 4", _resourceManager.GetString("app-stressTest-sprint", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Sprint));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 4", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 4", _resourceManager.GetString("app-stressTest-sprint", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Sprint));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 4", _resourceManager.GetString("app-rest", _cultureInfo), "20s", new TimeSpan(0, 0, 20), ExerciseTestType.Rest));
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 4", _resourceManager.GetString("app-stressTest-sprint", _cultureInfo), "10s", new TimeSpan(0, 0, 10), ExerciseTestType.Sprint));

            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 5", _resourceManager.GetString("app-rest", _cultureInfo), "3 min", new TimeSpan(0, 3, 0), ExerciseTestType.LongRest));
            // The test lasts 3 minutes for the Beginner level and 6 minutes for every other level.
            if (_requirements.CoachingPlanLevel == CoachingPlanLevel.Beginner)
            {
                _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-stress-estimationMAS", _cultureInfo), _resourceManager.GetString("app-stress-threeMinutTest", _cultureInfo), _resourceManager.GetString("app-stress-fullSpeed", _cultureInfo), new TimeSpan(0, 3, 0), ExerciseTestType.Test));
            }
            else
            {
                _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-stress-estimationMAS", _cultureInfo), _resourceManager.GetString("app-stress-sixMinutTest", _cultureInfo), _resourceManager.GetString("app-stress-fullSpeed", _cultureInfo), new TimeSpan(0, 6, 0), ExerciseTestType.Test));

            }
            _stressTestItems.Add(new StressTestExerciseItemDTO(_resourceManager.GetString("app-step", _cultureInfo) + " 7", _resourceManager.GetString("app-detailTraining-regeneration", _cultureInfo), "10min", new TimeSpan(0, 10, 0), ExerciseTestType.Regen));

            // A new adapter is created over the freshly built list, replacing any previous one.
            _exercisesListAdapter = new StressTestExerciseAdapter(this, _stressTestItems);
            _exercisesListView.Adapter = _exercisesListAdapter;
        }

        private void InitializeFontTypeFace()
        {
            Android.Graphics.Typeface fontFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _distanceTotalTextView.Typeface = fontFace;
            _averageSpeedTextView.Typeface = fontFace;
            _averageHeartrateTextView.Typeface = fontFace;
            _instantHeartrateTextView.Typeface = fontFace;
            _timerTextView.Typeface = fontFace;
        }

        /// <summary>
        /// Only has an effect while locked: it enables the stop button, gives it its label and
        /// hides the unlock button. When already unlocked, nothing changes.
        /// </summary>
        private void UnlockPauseStop()
        {
            if (_isLocked)
            {
                _stopTrackingButton.Enabled = true;
                _isLocked = false;
                _stopTrackingButton.Text = _resourceManager.GetString("stop", _cultureInfo);
                _unlockButton.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Asks for confirmation. Only "yes" aborts; "no" closes the dialog and leaves the run
        /// going.
        /// </summary>
        private void StopTracking()
        {
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
            alert.SetMessage(_resourceManager.GetString("stopActivityAlertDialogMessage", _cultureInfo));
            alert.SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (senderAlert, args) =>
            {
                AbortActivity();
            });

            alert.SetNegativeButton(_resourceManager.GetString("noText", _cultureInfo), (senderAlert, args) =>
            {
                
            });

            alert.SetTitle(_resourceManager.GetString("stopActivityAlertDialogTitle", _cultureInfo));
            alert.Show();
        }

        /// <summary>
        /// Clears IsRunning before the Stop action is sent, so the back paths and lifecycle
        /// handlers treat the session as finished. _service must already have been created by
        /// StartingService.
        /// </summary>
        private void AbortActivity()
        {
            IsRunning = false;
            _service.SetAction("Stop");
            StartService(_service);
        }

        private async Task StartingGps()
        {
            // If Play Services are not available, the platform error dialog is shown, and
            // cancelling it returns to HomeActivity.
            int code = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (code == ConnectionResult.Success)
            {
                if (_locationManager != null)
                {
                    bool isMessageRead = false;
                    // Polls the GPS provider every 2 seconds until it is enabled. The prompt opens
                    // at most once per call, and never while another prompt is marked as shown.
                    while (!_locationManager.IsProviderEnabled(LocationManager.GpsProvider))
                    {
                        if (!isMessageRead && !_isAlertDialogShown)
                        {
                            Android.Support.V7.App.AlertDialog.Builder alertDialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);

                            alertDialogBuilder.SetMessage(_resourceManager.GetString("youNeedGps", _cultureInfo))
                        .SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (senderAlert, args) =>
                        {
                            alertDialogBuilder.Dispose();
                            StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                            _isAlertDialogShown = false;
                        })
                        .SetNegativeButton(_resourceManager.GetString("quit", _cultureInfo), (senderAlert, args) =>
                        {
                            // Choosing quit closes the activity.
                            Finish();
                        })
                        .SetCancelable(false)
                        .SetTitle(_resourceManager.GetString("activateGps", _cultureInfo));
                            alertDialogBuilder.Show();
                            isMessageRead = true;
                            _isAlertDialogShown = true;
                        }

                        await Task.Delay(2000);
                    }
                }
            }
            else
            {                
                var dialog = GoogleApiAvailability.Instance.GetErrorDialog(this, code, 10);
                dialog.CancelEvent += playServiceDialog_CancelEvent;
                dialog.Show();
            }
        }

        private void playServiceDialog_CancelEvent(object sender, EventArgs e)
        {
            Intent i = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(i);
        }

        /// <summary>
        /// Only sends the Start action. The tracking UI is switched on by StartTracking, not here.
        /// </summary>
        private void RequestStart()
        {
            _service.SetAction("Start");
            StartService(_service);
        }

        /// <summary>
        /// Each view change is posted to the UI thread, so this can be called from background code.
        /// The flags are set immediately rather than on the UI thread. The session starts locked,
        /// so the unlock button must be pressed before the stop button gets its label.
        /// </summary>
        public void StartTracking()
        {
            this.RunOnUiThread(() =>
            {
                _startTrackingButton.Visibility = ViewStates.Gone;
            });

            this.RunOnUiThread(() =>
            {
                _buttonPauseStopLayout.Visibility = ViewStates.Visible;
            });

            this.RunOnUiThread(() =>
            {
                _unlockButton.Visibility = ViewStates.Visible;
            });

            _isLocked = true;
            IsRunning = true;
            Answers.Instance.LogCustom("First performance test tracking started");
        }


        private void SetGpsSignalIndicator(Android.Locations.Location location)
        {
            // Accuracy bands: 60 or less is green, above 60 up to 100 is orange, and above 100 is
            // red.
            if (location.Accuracy <= 100)
            {
                if (location.Accuracy > 60)
                {
                    _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Orange);
                }
                else
                {                    
                    _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Rgb(64, 164, 114));
                }
            }
            else
            {                
                _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Red);
            }
        }

        /// <summary>
        /// Redraws the cached average speed and distance with two decimals.
        /// </summary>
        private void UpdateUi()
        {
            this.RunOnUiThread(() =>
            {
                _averageSpeedTextView.Text = _averageSpeed.ToString("F2");
            });

            this.RunOnUiThread(() =>
            {
                _distanceTotalTextView.Text = _totalDistance.ToString("F2");
            });
        }

        /// <summary>
        /// Both views change together: false disables the start button and shows the waiting text,
        /// and true enables it with the start label. The updates are posted to the UI thread, so
        /// background callers are fine.
        /// </summary>
        public void ToggleCanStartRun(bool canStart)
        {
            if (!canStart)
            {
                this.RunOnUiThread(() =>
                {
                    _startTrackingButton.Enabled = false;
                });

                this.RunOnUiThread(() =>
                {
                    _startTrackingButton.Text = _resourceManager.GetString("waitingForLocationText", _cultureInfo);
                });
            }
            else
            {
                this.RunOnUiThread(() =>
                {
                    _startTrackingButton.Enabled = true;
                });

                this.RunOnUiThread(() =>
                {
                    _startTrackingButton.Text = _resourceManager.GetString("startText", _cultureInfo);
                });
            }
        }

        /// <summary>
        /// Shows the countdown number on the start button itself, replacing its label.
        /// </summary>
        public void UpdateCountdown(int countdown)
        {
            this.RunOnUiThread(() =>
            {
                _startTrackingButton.Text = countdown.ToString();
            });
        }

        public void SetInstants(int hr)
        {
            this.RunOnUiThread(() =>
            {
                _instantHeartrateTextView.Text = hr.ToString();
            });
        }

        /// <summary>
        /// Caches both values and shows them with two decimals. For example, 3.14159 appears as
        /// "3.14".
        /// </summary>
        public void UpdateUi(double averageSpeed, double totalDistance)
        {
            _averageSpeed = averageSpeed;
            _totalDistance = totalDistance;
            this.RunOnUiThread(() =>
            {
                _averageSpeedTextView.Text = _averageSpeed.ToString("F2");
            });

            this.RunOnUiThread(() =>
            {
                _distanceTotalTextView.Text = _totalDistance.ToString("F2");
            });
        }

        /// <summary>
        /// Uses the same bands as the Location overload: 60 or less is green, 61 to 100 is orange,
        /// and above 100 is red. The filter is set directly rather than posted, so this must be
        /// called on the UI thread.
        /// </summary>
        public void SetGpsSignalIndicator(int accuracy)
        {
            if (accuracy <= 100)
            {
                if (accuracy > 60)
                {
                    _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Orange);
                }
                else
                {
                    _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Rgb(64, 164, 114));
                }
            }
            else
            {
                _gpsSignalIndicatorImageView.SetColorFilter(Android.Graphics.Color.Red);
            }
        }

        /// <summary>
        /// Builds a new adapter over the shared static list so the list view shows its current
        /// contents.
        /// </summary>
        public void UpdateTrainingItemsUI()
        {
            _exercisesListAdapter = new StressTestExerciseAdapter(this, _stressTestItems);
            _exercisesListView.Adapter = _exercisesListAdapter;
        }

        /// <summary>
        /// Offers to end the session after a GPS loss. The dialog is shown through RunOnUiThread,
        /// so this may be called off the UI thread. "No" keeps the run going.
        /// </summary>
        public void ShowGpsLostPopup()
        {
            var alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);

            alert.SetMessage(_resourceManager.GetString("app-lostGPS-wantToStopText", _cultureInfo));
            alert.SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (senderAlert, args) =>
            {
                AbortActivity();
            });

            alert.SetNegativeButton(_resourceManager.GetString("noText", _cultureInfo), (senderAlert, args) =>
            {

            });

            alert.SetTitle(_resourceManager.GetString("app-lostGPS-stopSession", _cultureInfo));
            this.RunOnUiThread(() =>
            {
                alert.Show();
            });
        }

        /// <summary>
        /// Offers only an "ok" button, which always aborts the session. The dialog is shown
        /// directly, so the caller must be on the UI thread.
        /// </summary>
        public void StopActivityNoGPS()
        {
            var alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);

            alert.SetMessage(_resourceManager.GetString("app-firstStressTest-gpslost", _cultureInfo));
            alert.SetPositiveButton("ok", (senderAlert, args) =>
            {
                AbortActivity();
            });

            alert.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
            alert.Show();
        }
        
        /// <summary>
        /// Writes straight to the view with no RunOnUiThread, so it must be called on the UI
        /// thread.
        /// </summary>
        public void UpdateAverageHeartrate(int averageHR)
        {
            _averageHeartrateTextView.Text = averageHR.ToString();
        }
    }
}
