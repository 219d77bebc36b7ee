/*
 * Drives the workout tracking screen: it loads settings and the user profile, builds three tabs
 * (summary tiles, map, laps) and forwards each user command to a background RunningService as an
 * action set on one shared Intent held in _service. Values come back through public methods such
 * as SetRaceData, SetInstants, the Duration setter, UpdateHeartrateData, PauseUI and ResumeUI,
 * which store them in fields and rewrite only the tiles whose configured Info matches, found
 * through GetValueViewsShowing. Six tiles each show one Info value chosen in SettingsApp (Frame1
 * to Frame6); tiles 1 and 2 belong to the first-tab fragment and are fetched by
 * GetFramesOfFirstTab. Static flags on RunningService carry the shared run state between this
 * screen and the service. Start-up order matters: OnStart gets location permission and starts the
 * service, and a run saved as in progress is restored only after the first layout pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using AnswersKit;
using CrashlyticsKit;
using LanneTra.BLL;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Fragments;
using LanneTra.Droid.ViewModels;
using Lannetra.Droid;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Services;
using String = System.String;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// SingleTop means a new launch intent reuses this instance when it is already on top, instead
    /// of stacking a second tracking screen; portrait is fixed because the tile layout is built for
    /// one orientation.
    /// </summary>
    [Activity(Label = "TrackingActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class TrackingActivity : AppCompatActivity
    {
        #region "LocalField"
        private LocationManager _locationManager;
        private RelativeLayout _relative;
        private PopupWindow _popupWindow;
        private LayoutInflater _inflater;
        private Toolbar _toolbar;
        private ActivityDTO _outdoorActivity;
        private List<double> _instantSpeeds;
        private TimeSpan _maxDuration;
        private TimeSpan _duration;
        private ImageView _gpsSignalIndicatorImageView;
        private TimeSpan _averagePace;
        private TimeSpan _instantPace;
        private TimeSpan _pacePerKm;
        private DateTime _zeroDateTime;
        private DateTime _stopTimeOfLastKm;
        private DateTime _lastGPSUpdateTime;
        private DateTime _timeOfLastInsertedLocationPoint;
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private bool _indoor;
        /// <summary>
        /// Set by OnPause and cleared by OnResume; the Duration setter reads it to skip UI work
        /// while the screen is hidden.
        /// </summary>
        public bool IsBackground = false;
        private bool _isAlertDialogShown = false;
        /// <summary>
        /// Only reset here and read by GoToManualTrackingDataPopUp, where true hides the heart-rate
        /// checkbox and pickers.
        /// </summary>
        public bool _isHeartrateAvailable = false;
        private LocationPointDTO _lastLocationPoint;
        private HeartRateDTO _currentHeartrate;
        private UserDTO _user;
        private CaloriesRunCalculation _calories;
        private Location _previousLocation;
        private Location _lastLocation;
        /// <summary>
        /// Instant speed as last received through SetInstants; SetValueToLabel formats it for the
        /// InstantSpeed tile.
        /// </summary>
        private double _lastSpeed;
        private double _totalDistance;
        private double _averageSpeed;
        private double _totalDistanceForPacePerKm;
        private double _elevationGain;
        private double _elevationLoss;
        private TextView _frame1ValueTextView;
        private TextView _frame1LabelTextView;
        private TextView _frame2ValueTextView;
        private TextView _frame2LabelTextView;
        private TextView _frame3ValueTextView;
        private TextView _frame3LabelTextView;
        private TextView _frame4ValueTextView;
        private TextView _frame4LabelTextView;
        private TextView _frame5ValueTextView;
        private TextView _frame5LabelTextView;
        private TextView _frame6ValueTextView;
        private TextView _frame6LabelTextView;
        private Button _unlockButton;
        private Button _startTrackingButton;
        private Button _pauseTrackingButton;
        private Button _stopTrackingButton;
        private LinearLayout _buttonPauseStopLayout;
        private ViewPager _viewPager;
        private TabLayout _tabLayout;
        private LinearLayout _frame1Layout;
        private LinearLayout _frame2Layout;
        private LinearLayout _frame3Layout;
        private LinearLayout _frame4Layout;
        private LinearLayout _frame5Layout;
        private LinearLayout _frame6Layout;
        private NumberPicker _maxHrNumberPicker;
        private NumberPicker _avgHrNumberPicker;
        private EditText _distanceEditText;
        private CheckBox _lannetraScheduleCheckBox;
        private TextView _maxHrLabelTextView;
        private TextView _avgHrLabelTextView;
        private int _averageHeartrate;
        /// <summary>
        /// Tile slot 1 to 6 that was long-pressed; ShowFrameParameter stores it and ReloadFrames
        /// reads it once a value is picked from the dialog.
        /// </summary>
        private int _frameSelected;
        /// <summary>
        /// True while the pause and stop buttons are disabled; toggled by UnlockPauseStop and set
        /// by StartTracking and RecoverRun.
        /// </summary>
        private bool _isLocked;
        /// <summary>
        /// Mirrors the pause button state; PauseUI and ResumeUI set it, and PauseActivity reads it
        /// only to pick which value to write into RunningService.IS_ACTIVITY_PAUSED.
        /// </summary>
        private bool _isPaused;
        private Typeface _lightTypeFace;
        private Typeface _regularTypeFace;
        private Typeface _boldTypeFace;
        private Typeface _fontTypeface;
        private LocalStorageManager _localStorageManager;
        private IApiRequests _request;
        private AlertDialog.Builder _builderInfoFramePicker;
        private AlertDialog _infoFramePicker;
        private LayoutInflater _inflaterInfoFramePicker;
        private View _viewInfoFramePicker;
        private FragmentOne _firstTabTracking;
        private MapTrackingFragment _mapTrackingFragment;
        private LapTrackingFragment _lapTrackingFragment;
        private TrackingBroadcastReceiver _trackingBroadcastReceiver;
        /// <summary>
        /// Tile assignments and the lock option; the same object is changed in memory by
        /// ChangeFieldOfActivity and UpdateSettingsFrame, and is written back only by ReloadFrames.
        /// </summary>
        private SettingsApp _settings;
        /// <summary>
        /// Read from the launch intent's "recover" extra; StartingService uses it to send
        /// "Recover", and the GlobalLayout handler clears it before calling RecoverRun so the
        /// restore happens once.
        /// </summary>
        private bool _recover;
        /// <summary>
        /// Created only by StartingService and then reused for every command; each send replaces
        /// the action, but extras added with PutExtra stay on this Intent for later sends too.
        /// </summary>
        private Intent _service;
        private LinearLayout _dropdownLinear;
        private TextView _dropdownTitleTextView;
        private ListView _dropdownListView;
        private ActivityType _activityType;
        #endregion

        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
            // May be called from outside the UI thread, so each view write is posted with
            // RunOnUiThread; the value is always stored, but views are touched only while the
            // screen is in the foreground.
            set
            {
                _duration = value;
                if (IsBackground == false)
                {
                    var list = GetValueViewsShowing(Info.ElapsedTime);
                    if (list != null)
                    {
                        // One value can show in several tiles, so each matching tile gets the same
                        // formatted text.
                        foreach (var item in list)
                        {
                            RunOnUiThread(() => item.Text = SetValueToLabel(Info.ElapsedTime));
                        }
                    }
                    // The lap tab keeps its own timer display, so it is told the new value
                    // alongside the tiles.
                    RunOnUiThread(() => _lapTrackingFragment.UpdateTimer(value));
                }
            }
        }

        public bool IsRunning { get; set; }
        public bool IsPreload { get; set; } = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The resource manager and culture must be set before InitializeInfoFramePicker and
            // the other setup calls below, because they read localized strings through them.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            Crashlytics.Instance.Log("OnCreateTrackingActivity");
            // Above API 19 the layout is drawn under a transparent status bar; older versions
            // switch theme instead.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.Base_Theme_AppCompat_Light_DarkActionBar); // Used for backward compatibility to hide the StatusBar
            }
            SetContentView(Resource.Layout.activity_tracking);
            Answers.Instance.LogCustom("Regular tracking loaded");
            _recover = Intent.GetBooleanExtra("recover", false);
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // GetStatusBarHeight returns 0 when the system dimension is missing, in which case the
            // toolbar keeps its size.
            int height = GetStatusBarHeight();
            // Apply the height to the top padding
            _toolbar.SetPadding(_toolbar.PaddingLeft, height + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);

            // apply the height to the toolbar
            ViewGroup.LayoutParams toolbarLayoutParams = _toolbar.LayoutParameters;
            // The status bar height is added both to the top padding and to the height so the
            // toolbar content sits below the status bar without shrinking; for example, a 63 px
            // status bar on a 168 px toolbar gives 231 px with 63 px of extra top padding.
            toolbarLayoutParams.Height += height;
            _toolbar.LayoutParameters = toolbarLayoutParams;
            _toolbar.Title = _resourceManager.GetString("app-typeOfRun-outdoor", _cultureInfo);
            var toolbarGradiantBackground = new GradientDrawable(GradientDrawable.Orientation.TopBottom,
                new int[] { new Color(53, 96, 139), new Color(94, 122, 151) });
            toolbarGradiantBackground.SetCornerRadius(0f);
            _toolbar.Background = toolbarGradiantBackground;
            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(Resource.Drawable.back_icon);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            // The order of the next calls matters: InitializeViewComponents creates the three
            // fragments that SetupViewPager puts into the pager further down.
            _locationManager = GetSystemService(Context.LocationService) as LocationManager;
            _instantSpeeds = new List<double>();
            InitializeInfoFramePicker();
            InitializeViewComponents();
            InitializeActivityComponents();

            _inflater = (LayoutInflater)GetSystemService(LayoutInflaterService);

            _viewPager = FindViewById<ViewPager>(Resource.Id.pager);
            SetupViewPager(_viewPager);
            _tabLayout = FindViewById<TabLayout>(Resource.Id.tab_layout);
            _tabLayout.SetupWithViewPager(_viewPager);
            var toolbarTabGradiantBackground = new GradientDrawable(GradientDrawable.Orientation.TopBottom,
                new int[] { new Color(94, 122, 151), new Color(140, 152, 165) });
            toolbarTabGradiantBackground.SetCornerRadius(0f);
            _tabLayout.Background = toolbarTabGradiantBackground;

            // The user profile loaded here supplies the email that RecoverRun uses as the key for
            // every stored in-progress record.
            _localStorageManager = new LocalStorageManager();
            _user = _localStorageManager.ReadUserProfile(ApplicationContext);
            _calories = new CaloriesRunCalculation();
            _request = new JsonApiRequests();
            // Created here but registered only in OnResume and unregistered in OnStop, so service
            // updates reach the screen only between those calls.
            _trackingBroadcastReceiver = new TrackingBroadcastReceiver(this);

            InitializeFontTypeFace();
            // Hides the settings dropdown at once, before the user can see it.
            SetupDropDown();
            //Making sure everything is well setup before starting the run
            _startTrackingButton.ViewTreeObserver.GlobalLayout += delegate
            {
                // OnStart normally runs before the first layout pass, so StartingService has
                // already sent "Recover" when this fires; clearing the flag first keeps later
                // layout passes from restoring again, since this handler is never removed.
                if (_recover)
                {
                    _recover = false;
                    RecoverRun();
                }
            };
        }

        protected override void OnStop()
        {
            try
            {
                // Android throws when a receiver that is not registered is unregistered; the empty
                // catch absorbs that so stopping always reaches base.OnStop.
                UnregisterReceiver(_trackingBroadcastReceiver);
            }
            catch { }
            base.OnStop();
        }
        private void SetupDropDown()
        {

            // Moving the panel up by half the screen height with a zero duration places it above
            // view instantly; the end action then makes it invisible so it takes no touches.
            int height = Resources.DisplayMetrics.HeightPixels;
            _dropdownLinear.Animate().Y(-height / 2f).Alpha(0).SetDuration(0).WithEndAction(new Java.Lang.Runnable(() =>
            {
                _dropdownLinear.Visibility = ViewStates.Invisible;
            })).Start();
        }
        private void RemoveDropdown()
        {
            int height = Resources.DisplayMetrics.HeightPixels;
            // Same motion as SetupDropDown but animated over 400 ms, used when the user closes the
            // panel.
            _dropdownLinear.Animate().Y(-height / 2f).Alpha(0).SetDuration(400).WithEndAction(new Java.Lang.Runnable(() =>
            {
                _dropdownLinear.Visibility = ViewStates.Invisible;
            })).Start();
            // Swaps the close item (id 1) back for the settings item (id 0), the two ids
            // OnOptionsItemSelected switches on.
            _toolbar.Menu.RemoveItem(1);
            var settingsItem = _toolbar.Menu.Add(0, 0, 0, _resourceManager.GetString("app-menu-settings", _cultureInfo));
            settingsItem.SetIcon(Resource.Drawable.settings);
            settingsItem.SetShowAsAction(ShowAsAction.IfRoom);
            // Applies whatever activity type and indoor flag the dropdown left in the fields,
            // which also sends those choices to the service.
            ChangeFieldOfActivity();
        }

        private void StartingService()
        {
            // Every later command (pause, stop, lap, type changes) reuses this Intent, so those
            // methods need this one to have run first.
            _service = new Intent(this, typeof(RunningService));
            if (!_recover)
            {
                // A fresh session: the service is marked as running here and told to start with
                // "MainAction".
                if (!RunningService.IS_SERVICE_RUNNING)
                {
                    _service.SetAction("MainAction");
                    RunningService.IS_SERVICE_RUNNING = true;
                }
                else
                {
                    // Activity was created after service was started (i.e coming from background)
                    if (RunningService.IS_ACTIVITY_STARTED)
                    {
                        StartTracking();
                        _service.SetAction("SendDataBack");
                        // Restores the paused look directly; PauseUI is not used because the
                        // service flag is the only record of that state here.
                        if (RunningService.IS_ACTIVITY_PAUSED)
                        {
                            _pauseTrackingButton.Text = _resourceManager.GetString("resume", _cultureInfo);
                            _isPaused = true;
                        }

                    }
                    else
                    {
                        // Case where user is pending internet
                        ToggleCanStartRun(RunningService.IS_LOCATION_FOUND);
                    }
                }

            }
            else
            {
                // A restore session: the service reloads its own state while RecoverRun refills
                // this screen after layout.
                _service.SetAction("Recover");
            }

            StartService(_service);
        }
        #region "ChangeActivityType"
        /// <summary>
        /// Passing true to ChangeFieldOfActivity sends only the type action, not the separate
        /// "Indoor" or "Outdoor" action.
        /// </summary>
        public void ChangeActivityType(ActivityType type, bool indoor)
        {
            _indoor = indoor;
            _activityType = type;
            ChangeFieldOfActivity(true);
        }
        #endregion

        public void NewLap()
        {
            // The service builds the lap; the lap list here is refreshed when UpdateLaps is
            // called.
            _service.SetAction("NewLap");
            StartService(_service);
        }

        public void UpdateLaps()
        {
            _lapTrackingFragment.UpdateLapList();
        }
        #region "SessionRecovery"

        private void RecoverRun()
        {
            // Each stored record is keyed by the user's email, so _user must be loaded before this
            // runs.
            Lannetra.Droid.ActivityInProgress activity = ActivityInProgressStorageManager.GetActivity(_user.Email);
            ActivityInProgressHelper activityInProgressHelper = new ActivityInProgressHelper();
            _outdoorActivity = activityInProgressHelper.ConvertActivityInProgressToActivityDTO(activity);
            _totalDistance = activity.TotalDistance;
            // Assigning through the property, not the field, also pushes the time to the tiles and
            // the lap tab.
            Duration = activity.TotalDuration;
            _currentHeartrate = ActivityInProgressStorageManager.GetLastHR(_user.Email);
            _averageSpeed = activity.AverageSpeed;
            _averagePace = activity.Pace;
            _lastLocationPoint = ActivityInProgressStorageManager.GetLastLocationPoint(_user.Email);
            _averageHeartrate = (int)activity.AverageHeartRate;
            _timeOfLastInsertedLocationPoint = ActivityInProgressStorageManager.GetLastLocationPointTime(_user.Email);
            // Rebuilds a platform Location from the stored point; only latitude and longitude are
            // restored, other fields keep their defaults.
            _lastLocation = new Location(LocationManager.GpsProvider);
            _lastLocation.Longitude = _lastLocationPoint.Longitude;
            _lastLocation.Latitude = _lastLocationPoint.Latitude;
            _activityType = activity.ActivityType;
            _lapTrackingFragment.SetLaps(ActivityInProgressStorageManager.GetLaps(_user.Email));
            _mapTrackingFragment.SetLocationPoints(ActivityInProgressStorageManager.GetAllPoints(_user.Email));
            // Refreshes distance, speed, pace and elevation tiles and sends the last point to the
            // map before the buttons are switched below.
            UpdateUi();

            // A recovered run is always shown paused and unlocked: pause reads "resume", stop and
            // pause are enabled, and the lap controls are unlocked.
            _startTrackingButton.Visibility = ViewStates.Gone;
            _buttonPauseStopLayout.Visibility = ViewStates.Visible;
            _pauseTrackingButton.Text = _resourceManager.GetString("resume", _cultureInfo);
            _unlockButton.Visibility = ViewStates.Visible;
            _lapTrackingFragment.SetLock(false);
            _stopTrackingButton.Enabled = true;
            _pauseTrackingButton.Enabled = true;
            _unlockButton.SetBackgroundResource(Resource.Drawable.ic_lock_open_white_48dp);
            _isLocked = false;
            _isPaused = true;
            IsRunning = true;
        }
        private async Task GetLocationCompatAsync()
        {
            String[] permissions = { Android.Manifest.Permission.AccessFineLocation };
            // With the fine-location permission already granted the service starts at once;
            // otherwise the answer arrives later in OnRequestPermissionsResult with request code
            // 0.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                StartingService();
            }
            else
            {
                // Both branches make the same request, so no separate explanation is shown to the
                // user before the system prompt.
                if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation))
                {
                    ActivityCompat.RequestPermissions(this, permissions, 0);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this, permissions, 0);
                }
            }
        }

        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            switch (requestCode)
            {
                case 0: // location
                    // An empty result array means the request was interrupted; the service is
                    // started only when the first permission came back granted, and a denial
                    // leaves the screen without a running service.
                    if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                    {
                        StartingService();
                    }
                    break;
            }
        }
        #endregion
        public int GetStatusBarHeight()
        {
            int result = 0;
            // Looks up the platform's own status_bar_height dimension; 0 is returned when it does
            // not exist.
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            // While an activity is running or preloading, the back arrow does nothing so a session
            // cannot be left by accident.
            if (IsRunning == false && IsPreload == false)
            {
                if (_service != null)
                {
                    // Tells the service the screen is being left before switching to the home
                    // screen; the null check covers a press before permission was granted.
                    _service.SetAction("LeaveTracking");
                    StartService(_service);
                }
                StartActivity(typeof(HomeActivity));
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            IsBackground = false;
            // Registration happens on every resume and is undone in OnStop; only broadcasts with
            // the "UIUpdate" action reach the receiver.
            RegisterReceiver(_trackingBroadcastReceiver, new IntentFilter("UIUpdate"));

        }
        protected override async void OnStart()
        {
            base.OnStart();
            // Service start-up is done only when nothing is running or preloading, so returning to
            // the screen mid-run does not restart it.
            if (IsRunning == false && IsPreload == false)
            {
                // From Android 6.0 (API 23) location permission is granted at runtime; earlier
                // versions grant it at install, so the service can start directly.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.M)
                {
                    await GetLocationCompatAsync();
                }
                else
                {
                    StartingService();
                }
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            // From here the Duration setter stops posting UI work until OnResume clears the flag.
            IsBackground = true;
        }
        #region "DropdownMenu"

        public void InitializeInfoFramePicker()
        {
            _inflaterInfoFramePicker = this.LayoutInflater;
            // The dialog view is inflated and built once here and reused every time
            // ShowFrameParameter shows it.
            _viewInfoFramePicker = _inflaterInfoFramePicker.Inflate(Resource.Layout.info_frame_popup, null);

            Toolbar toolbar = _viewInfoFramePicker.FindViewById<Toolbar>(Resource.Id.toolbar);
            ListView frameListView = _viewInfoFramePicker.FindViewById<ListView>(Resource.Id.infoFramesListView);

            toolbar.Title = _resourceManager.GetString("app-unitChange-title", _cultureInfo);

            // The list order must match the numeric values of the Info enum, because
            // frameList_ItemClick casts the clicked position straight to Info; reordering either
            // side changes which value a tile gets.
            List<FrameViewModel> frames = new List<FrameViewModel>();
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-instantSpeed", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-instantHeartrate", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-instantPace", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-averageSpeed", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-averageHeartrate", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-averagePace", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-lastKmPace", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-elapsedTime", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-totalDistance", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-elevationGain", _cultureInfo)));
            frames.Add(new FrameViewModel(_resourceManager.GetString("app-elevationLoss", _cultureInfo)));

            FrameAdapter selectFrameAdapter = new FrameAdapter(this, frames);
            frameListView.Adapter = selectFrameAdapter;

            _builderInfoFramePicker = new AlertDialog.Builder(this,Resource.Style.myDialog);
            _builderInfoFramePicker.SetView(_viewInfoFramePicker);
            _infoFramePicker = _builderInfoFramePicker.Create();

            frameListView.ItemClick += frameList_ItemClick;
        }

        private void frameList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // For example, clicking the first row casts position 0 to Info and assigns it to the
            // tile stored in _frameSelected.
            ReloadFrames((Info)e.Position);
            _infoFramePicker.Dismiss();
        }
        public void GetFramesOfFirstTab()
        {
            // Tiles 1 and 2 live in the first-tab fragment, so their views exist only after that
            // fragment has built its layout; SetLabelsText and AddGestures need this to have run
            // first.
            _frame1Layout = _firstTabTracking.GetFrame1();
            _frame2Layout = _firstTabTracking.GetFrame2();
            _frame1ValueTextView = _firstTabTracking.GetFrame1Value();
            _frame2ValueTextView = _firstTabTracking.GetFrame2Value();
            _frame1LabelTextView = _firstTabTracking.GetFrame1Label();
            _frame2LabelTextView = _firstTabTracking.GetFrame2Label();

            AddGestures();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Item id 0 opens the settings dropdown in OnOptionsItemSelected;
            // InitializeSettingsDropdown swaps it for id 1 while the panel is open.
            var item = menu.Add(0, 0, 0, _resourceManager.GetString("app-menu-settings", _cultureInfo));
            item.SetIcon(Resource.Drawable.settings);
            item.SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            switch (item.ItemId)
            {
                case 0:
                    InitializeSettingsDropdown();
                    break;
                case 1:
                    RemoveDropdown();
                    break;
            }
            // Returning true marks every item as handled, including ids that match neither case.
            return true;
        }
        private void ChangeFieldOfActivity(bool reviving = false)
        {
            // Each case sets the toolbar title from the type and indoor flag and sends the
            // matching type action; a type not listed here sends no type action and only the
            // indoor or outdoor part below runs.
            switch (_activityType)
            {
                case ActivityType.Cycling:
                    if (_indoor)
                    {
                        _toolbar.Title = _resourceManager.GetString("app-indoorCycling", _cultureInfo);
                    }
                    else
                    {
                        _toolbar.Title = _resourceManager.GetString("app-typeOfRun-cycling", _cultureInfo);
                    }
                    _service.SetAction("Cycling");
                    StartService(_service);
                    break;
                case ActivityType.Walking:
                    if (_indoor)
                    {
                        _toolbar.Title = _resourceManager.GetString("app-indoorWalking", _cultureInfo);
                    }
                    else
                    {
                        _toolbar.Title = _resourceManager.GetString("app-exerciseName-WLWalk", _cultureInfo);
                    }
                    _service.SetAction("Walking");
                    StartService(_service);
                    break;
                case ActivityType.Running:
                    if (_indoor)
                    {
                        _toolbar.Title = _resourceManager.GetString("app-typeOfRun-indoor", _cultureInfo);
                    }
                    else
                    {
                        _toolbar.Title = _resourceManager.GetString("app-typeOfRun-outdoor", _cultureInfo);
                    }
                    _service.SetAction("Running");
                    StartService(_service);
                    break;
                case ActivityType.Elliptical:
                    _toolbar.Title = _resourceManager.GetString("app-elliptical", _cultureInfo);
                    _service.SetAction("Elliptical");
                    StartService(_service);
                    break;
            }

            // Indoor mode assigns fixed values to tiles 1, 3, 4 and 6 in memory, clears tile 5 and
            // hides the GPS indicator; these assignments are saved only if ReloadFrames runs
            // later.
            if (_indoor)
            {
                if (!reviving)
                {
                    _service.SetAction("Indoor");
                    StartService(_service);
                }
                _settings.Frame1 = Info.ElapsedTime;
                _settings.Frame3 = Info.AverageHeartrate;
                _settings.Frame4 = Info.InstantHeartrate;
                _settings.Frame6 = Info.InstantSpeed;
                _frame5ValueTextView.Text = "";
                SetLabelsText();
                _gpsSignalIndicatorImageView.Visibility = ViewStates.Invisible;
                // Indoor sessions do not wait for a location, so the start button is enabled at
                // once with the start text.
                RunOnUiThread(() => _startTrackingButton.Text = _resourceManager.GetString("startText", _cultureInfo));
                RunOnUiThread(() => _startTrackingButton.Enabled = true);
            }
            else
            {
                // Outdoor mode keeps the tile choices, shows the GPS indicator and leaves the
                // start button as it is until the service reports a location.
                if (!reviving)
                {
                    _service.SetAction("Outdoor");
                    StartService(_service);
                }
                _gpsSignalIndicatorImageView.Visibility = ViewStates.Visible;
                SetLabelsText();
            }
        }

        /// <summary>
        /// Maps 0 to 10 onto the Info values in alphabetical order of their names; any other
        /// number, negative or too large, falls back to AverageHeartrate.
        /// </summary>
        public Info GetUnitWithNumber(int number)
        {
            switch (number)
            {
                case 0:
                    return Info.AverageHeartrate;
                case 1:
                    return Info.AveragePace;
                case 2:
                    return Info.AverageSpeed;
                case 3:
                    return Info.ElapsedTime;
                case 4:
                    return Info.ElevationGain;
                case 5:
                    return Info.ElevationLoss;
                case 6:
                    return Info.InstantHeartrate;
                case 7:
                    return Info.InstantPace;
                case 8:
                    return Info.InstantSpeed;
                case 9:
                    return Info.LastKmPace;
                case 10:
                    return Info.TotalDistance;
                default:
                    return Info.AverageHeartrate;
            }
        }

        private void InitializeSettingsDropdown()
        {
            _dropdownTitleTextView.Text = _resourceManager.GetString("app-menu-settings", _cultureInfo);
            // The top level has one entry; choosing it swaps the list to the activity-type entries
            // through _dropdownListView_ItemClick.
            List<string> items = new List<string>() { "activityType" };
            TrackingDropdownAdapter trackingDropdownAdapter = new TrackingDropdownAdapter(this, items, _resourceManager, _cultureInfo);
            _dropdownListView.Adapter = trackingDropdownAdapter;
            _toolbar.Title = _resourceManager.GetString("app-menu-settings", _cultureInfo);
            _dropdownLinear.Visibility = ViewStates.Visible;
            var toolbarBottom = _toolbar.Bottom;
            // Slides the panel down to sit just under the toolbar, the reverse of RemoveDropdown's
            // motion.
            _dropdownLinear.Animate().Y(toolbarBottom).SetDuration(400).Alpha(1).Start();
            // Replaces the settings item (id 0) with a close item (id 1) so the same toolbar slot
            // closes the panel.
            _toolbar.Menu.RemoveItem(0);
            var settingsItem = _toolbar.Menu.Add(0, 1, 0, "");
            settingsItem.SetIcon(Resource.Drawable.close_icon);
            settingsItem.SetShowAsAction(ShowAsAction.IfRoom);
        }

        private void InitializeActivityTypeDropdown()
        {
            _dropdownTitleTextView.Text = _resourceManager.GetString("app-demo-typeOfRun", _cultureInfo);
            // These keys are both the adapter's items and the strings matched in
            // _dropdownListView_ItemClick, so a key changed in one place must be changed in the
            // other.
            List<string> items = new List<string>() { "activityTypeIndoor", "activityTypeOutdoor", "activityTypeCycling", "activityTypeWalking", "activityTypeIndoorCycling", "activityTypeIndoorWalking", "activityTypeElliptical" };
            TrackingDropdownAdapter trackingDropdownAdapter = new TrackingDropdownAdapter(this, items, _resourceManager, _cultureInfo);
            _dropdownListView.Adapter = trackingDropdownAdapter;
        }
        private void _dropdownListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Each activity-type key sets the indoor flag and type and closes the panel;
            // RemoveDropdown then applies them through ChangeFieldOfActivity, and any unknown key
            // just closes the panel.
            switch (_dropdownListView.GetItemAtPosition(e.Position).ToString())
            {
                case "activityType":
                    InitializeActivityTypeDropdown();
                    break;
                case "heartRates":
                    RemoveDropdown();
                    break;
                case "activityTypeIndoor":
                    _indoor = true;
                    _activityType = ActivityType.Running;
                    RemoveDropdown();
                    break;
                case "activityTypeOutdoor":
                    _indoor = false;
                    _activityType = ActivityType.Running;
                    RemoveDropdown();
                    break;
                case "activityTypeCycling":
                    _indoor = false;
                    _activityType = ActivityType.Cycling;
                    RemoveDropdown();
                    break;
                case "activityTypeWalking":
                    _indoor = false;
                    _activityType = ActivityType.Walking;
                    RemoveDropdown();
                    break;
                case "activityTypeIndoorWalking":
                    _indoor = true;
                    _activityType = ActivityType.Walking;
                    RemoveDropdown();
                    break;
                case "activityTypeIndoorCycling":
                    _indoor = true;
                    _activityType = ActivityType.Cycling;
                    RemoveDropdown();
                    break;
                case "activityTypeElliptical":
                    _indoor = true;
                    _activityType = ActivityType.Elliptical;
                    RemoveDropdown();
                    break;
                default:
                    RemoveDropdown();
                    break;
            }
        }
        #endregion

        #region "Initialize"
        private void InitializeViewComponents()
        {
            _gpsSignalIndicatorImageView = FindViewById<ImageView>(Resource.Id.gpsSignalIndicatorImageView);
            // Red is the starting state until SetGpsSignalIndicator receives an accuracy.
            _gpsSignalIndicatorImageView.SetColorFilter(Color.Red);

            _dropdownLinear = FindViewById<LinearLayout>(Resource.Id.dropdownLinear);
            _dropdownTitleTextView = FindViewById<TextView>(Resource.Id.dropdownTitleTextView);
            _dropdownListView = FindViewById<ListView>(Resource.Id.dropdownListView);
            _dropdownListView.ItemClick += _dropdownListView_ItemClick;

            _startTrackingButton = FindViewById<Button>(Resource.Id.startTrackingButton);
            _pauseTrackingButton = FindViewById<Button>(Resource.Id.pauseTrackingButton);
            _stopTrackingButton = FindViewById<Button>(Resource.Id.stopTrackingButton);
            _buttonPauseStopLayout = FindViewById<LinearLayout>(Resource.Id.buttonPauseStopLayout);
            _unlockButton = FindViewById<Button>(Resource.Id.unlockButton);
            _frame3ValueTextView = FindViewById<TextView>(Resource.Id.frame3ValueTextView);
            _frame3LabelTextView = FindViewById<TextView>(Resource.Id.frame3LabelTextView);
            _frame4ValueTextView = FindViewById<TextView>(Resource.Id.frame4ValueTextView);
            _frame4LabelTextView = FindViewById<TextView>(Resource.Id.frame4LabelTextView);
            _frame5ValueTextView = FindViewById<TextView>(Resource.Id.frame5ValueTextView);
            _frame5LabelTextView = FindViewById<TextView>(Resource.Id.frame5LabelTextView);
            _frame6ValueTextView = FindViewById<TextView>(Resource.Id.frame6ValueTextView);
            _frame6LabelTextView = FindViewById<TextView>(Resource.Id.frame6LabelTextView);

            _relative = FindViewById<RelativeLayout>(Resource.Id.relativeTrackingLayout);

            _frame3Layout = FindViewById<LinearLayout>(Resource.Id.frame3Layout);
            _frame4Layout = FindViewById<LinearLayout>(Resource.Id.frame4Layout);
            _frame5Layout = FindViewById<LinearLayout>(Resource.Id.frame5Layout);
            _frame6Layout = FindViewById<LinearLayout>(Resource.Id.frame6Layout);

            // The fragments are created here so SetupViewPager can add them in tab order and the
            // other methods can call them directly.
            _firstTabTracking = new FragmentOne(this);
            _mapTrackingFragment = new MapTrackingFragment();
            _lapTrackingFragment = new LapTrackingFragment(this);

            _unlockButton.Click += (a, b) => UnlockPauseStop();
            _startTrackingButton.Click += (a, b) => RequestStart();
            _stopTrackingButton.Click += (a, b) => StopTracking();
            _pauseTrackingButton.Click += (a, b) => PauseActivity();
        }
        public bool GetLock()
        {
            // Controls count as locked whenever no activity is running, whatever the lock flag
            // says.
            return !IsRunning || _isLocked;
        }
        private void AddGestures()
        {
            _frame1Layout.LongClickable = true;
            // Each tile opens the value picker on long press, passing its slot number so
            // ReloadFrames knows which setting to change.
            _frame1Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame1, 1);
            _frame2Layout.LongClickable = true;
            _frame2Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame2, 2);
            _frame3Layout.LongClickable = true;
            _frame3Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame3, 3);
            _frame4Layout.LongClickable = true;
            _frame4Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame4, 4);
            _frame5Layout.LongClickable = true;
            _frame5Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame5, 5);
            _frame6Layout.LongClickable = true;
            _frame6Layout.LongClick += (a, b) => ShowFrameParameter(_settings.Frame6, 6);
        }
        private void ShowFrameParameter(Info frame, int number)
        {
            // Tile choices cannot be changed indoors, where ChangeFieldOfActivity assigns them.
            if (!_indoor)
            {
                _frameSelected = number;
                _infoFramePicker.Show();
            }
        }
        public void SetupViewPager(ViewPager viewPager)
        {

            List<Android.Support.V4.App.Fragment> fragments = new List<Android.Support.V4.App.Fragment>();
            // The titles are fixed strings, not localized, and their order must match the
            // fragments added below.
            Java.Lang.ICharSequence[] tabTitles = CharSequence.ArrayFromStringArray(new string[] { "Run", "Map", "Lap" });
            fragments.Add(_firstTabTracking);
            fragments.Add(_mapTrackingFragment);
            fragments.Add(_lapTrackingFragment);

            ViewPagerAdapter adapter = new ViewPagerAdapter(SupportFragmentManager, fragments, tabTitles);
            viewPager.Adapter = adapter;
        }

        public void ReloadFrames(Info frame)
        {
            UpdateSettingsFrame(_frameSelected, frame);
            // The whole settings object is stored as JSON, so the indoor assignments made by
            // ChangeFieldOfActivity are saved too if they are in memory.
            _localStorageManager.SaveSettings(ApplicationContext, JsonConvert.SerializeObject(_settings));
            // Every tile is reset to its placeholder value; the real value reappears only on the
            // next update for that Info.
            SetLabelsText();
        }

        public void UpdateSettingsFrame(int number, Info unit)
        {

            // Slots outside 1 to 6 change nothing.
            switch (number)
            {
                case 1:
                    _settings.Frame1 = unit;
                    break;
                case 2:
                    _settings.Frame2 = unit;
                    break;
                case 3:
                    _settings.Frame3 = unit;
                    break;
                case 4:
                    _settings.Frame4 = unit;
                    break;
                case 5:
                    _settings.Frame5 = unit;
                    break;
                case 6:
                    _settings.Frame6 = unit;
                    break;
            }
        }
        #endregion

        #region "UpdateUnits"
        public void SetLabelsText()
        {
            // Fills each tile with a placeholder value and its label; tiles 1 and 2 need
            // GetFramesOfFirstTab to have run, or their views are not yet set.
            _frame1ValueTextView.Text = GetDefaultValue(_settings.Frame1);
            _frame1LabelTextView.Text = GetLabelValue(_settings.Frame1);
            _frame2ValueTextView.Text = GetDefaultValue(_settings.Frame2);
            _frame2LabelTextView.Text = GetLabelValue(_settings.Frame2);
            _frame3ValueTextView.Text = GetDefaultValue(_settings.Frame3);
            _frame3LabelTextView.Text = GetLabelValue(_settings.Frame3);
            _frame4LabelTextView.Text = GetLabelValue(_settings.Frame4);
            _frame4ValueTextView.Text = GetDefaultValue(_settings.Frame4);
            _frame5LabelTextView.Text = GetLabelValue(_settings.Frame5);
            _frame5ValueTextView.Text = GetDefaultValue(_settings.Frame5);
            _frame6LabelTextView.Text = GetLabelValue(_settings.Frame6);
            _frame6ValueTextView.Text = GetDefaultValue(_settings.Frame6);
            // Indoor sessions show only tiles 1, 3 and 4, so the other three are blanked after
            // being filled.
            if (_indoor)
            {
                _frame2ValueTextView.Text = string.Empty;
                _frame2LabelTextView.Text = string.Empty;
                _frame5LabelTextView.Text = string.Empty;
                _frame5ValueTextView.Text = string.Empty;
                _frame6LabelTextView.Text = string.Empty;
                _frame6ValueTextView.Text = string.Empty;
            }
        }

        /// <summary>
        /// Formats the stored field for one Info; numbers use the thread's current culture, so
        /// 12.345 km/h shows as "12.35", or "12,35" where a comma is the decimal mark.
        /// </summary>
        public string SetValueToLabel(Info frame)
        {
            switch (frame)
            {
                case Info.AverageHeartrate:
                    return _averageHeartrate.ToString();
                case Info.AveragePace:
                    {
                        // The format shows only the minutes and seconds parts, so a pace of 5 min
                        // 30 s shows as "05.30" and an hour part is not shown.
                        return _averagePace.ToString(@"mm\.ss");
                    }
                case Info.AverageSpeed:
                    return _averageSpeed.ToString("F2");
                case Info.ElapsedTime:
                    {
                        // Under one hour the hours are dropped: 5 min 7 s shows as "05:07", while
                        // 1 h 2 min 3 s shows as "1:02:03".
                        if (Duration.Hours == 0)
                        {
                            return string.Format("{0}:{1}", Duration.Minutes.ToString("D2"), Duration.Seconds.ToString("D2"));
                        }
                        return string.Format("{0}:{1}:{2}", Duration.Hours.ToString("D1"), Duration.Minutes.ToString("D2"), Duration.Seconds.ToString("D2"));
                    }
                case Info.ElevationGain:
                    // Elevation is rounded to a whole number, so 12.6 shows as "13".
                    return _elevationGain.ToString("0");
                case Info.ElevationLoss:
                    return _elevationLoss.ToString("0");
                case Info.InstantHeartrate:
                    return _currentHeartrate.HeartRate.ToString();
                case Info.InstantPace:
                    {
                        return _instantPace.ToString(@"mm\.ss");
                    }
                case Info.InstantSpeed:
                    return _lastSpeed.ToString("F2");
                case Info.LastKmPace:
                    {
                        return _pacePerKm.ToString(@"mm\.ss");
                    }
                case Info.TotalDistance:
                    return _totalDistance.ToString("F2");
                default:
                    return string.Empty;
            }
        }

        public string GetLabelValue(Info frame)
        {

            switch (frame)
            {
                case Info.AverageHeartrate:
                    return _resourceManager.GetString("app-averageHeartrate", _cultureInfo); ;
                case Info.AveragePace:
                    return _resourceManager.GetString("app-averagePace", _cultureInfo);
                case Info.AverageSpeed:
                    return _resourceManager.GetString("app-averageSpeed", _cultureInfo); ;
                case Info.ElapsedTime:
                    return _resourceManager.GetString("app-elapsedTime", _cultureInfo); ;
                case Info.ElevationGain:
                    return _resourceManager.GetString("app-elevationGain", _cultureInfo); ;
                case Info.ElevationLoss:
                    return _resourceManager.GetString("app-elevationLoss", _cultureInfo); ;
                case Info.InstantHeartrate:
                    return _resourceManager.GetString("app-instantHeartrate", _cultureInfo); ;
                case Info.InstantPace:
                    return _resourceManager.GetString("app-instantPace", _cultureInfo); ;
                case Info.InstantSpeed:
                    return _resourceManager.GetString("app-instantSpeed", _cultureInfo); ;
                case Info.LastKmPace:
                    return _resourceManager.GetString("app-lastKmPace", _cultureInfo); ;
                case Info.TotalDistance:
                    return _resourceManager.GetString("app-totalDistance", _cultureInfo); ;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Placeholder text shown before any value arrives: "-" for heart rates, "00:00" for times
        /// and paces, "0.00" for speeds and distance, "0" for elevation.
        /// </summary>
        public string GetDefaultValue(Info frame)
        {

            switch (frame)
            {
                case Info.AverageHeartrate:
                    return "-";
                case Info.AveragePace:
                    return "00:00";
                case Info.AverageSpeed:
                    return "0.00";
                case Info.ElapsedTime:
                    return "00:00";
                case Info.ElevationGain:
                    return "0";
                case Info.ElevationLoss:
                    return "0";
                case Info.InstantHeartrate:
                    return "-";
                case Info.InstantPace:
                    return "00:00";
                case Info.InstantSpeed:
                    return "0.00";
                case Info.LastKmPace:
                    return "00:00";
                case Info.TotalDistance:
                    return "0.00";
                default:
                    return string.Empty;
            }
        }

        public void SetInstants(double instantSpeed, TimeSpan instantPace)
        {
            // Both fields are replaced together and the tiles are rewritten right away; the view
            // writes are not posted, so this must be called on the UI thread.
            _lastSpeed = instantSpeed;
            _instantPace = instantPace;
            UpdateInstants();
        }
        public void UpdateInstants()
        {
            List<TextView> list = GetValueViewsShowing(Info.InstantSpeed);
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.Text = SetValueToLabel(Info.InstantSpeed);
                }
            }

            list = GetValueViewsShowing(Info.InstantPace);
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.Text = SetValueToLabel(Info.InstantPace);
                }
            }

        }
        /// <summary>
        /// Stores a full set of run values at once and then refreshes every tile that depends on
        /// them, plus the lap and map tabs.
        /// </summary>
        public void SetRaceData(double averageSpeed, double totalDistance, TimeSpan averagePace, double elevationGain, double elevationLoss, TimeSpan lastKmPace, LocationPointDTO lastLocationPoint)
        {
            _averagePace = averagePace;
            _averageSpeed = averageSpeed;
            _totalDistance = totalDistance;
            _elevationGain = elevationGain;
            _elevationLoss = elevationLoss;
            _pacePerKm = lastKmPace;
            _lastLocationPoint = lastLocationPoint;
            UpdateUi();
        }

        private void UpdateUi()
        {
            try
            {
                List<TextView> list = GetValueViewsShowing(Info.AverageSpeed);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.AverageSpeed);
                    }
                }

                list = GetValueViewsShowing(Info.TotalDistance);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.TotalDistance);
                    }
                }

                list = GetValueViewsShowing(Info.AveragePace);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.AveragePace);
                    }
                }

                list = GetValueViewsShowing(Info.ElevationGain);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.ElevationGain);
                    }
                }
                list = GetValueViewsShowing(Info.ElevationLoss);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.ElevationLoss);
                    }
                }

                list = GetValueViewsShowing(Info.LastKmPace);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        item.Text = SetValueToLabel(Info.LastKmPace);
                    }
                }

                // Besides the tiles, the lap tab gets the new distance and the map gets the newest
                // point to extend the drawn route.
                _lapTrackingFragment.UpdateDistance(_totalDistance);

                _mapTrackingFragment.UpdateMapRoad(_lastLocationPoint);
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Returns the value views of every tile set to the given Info. The list
        /// is never null and is empty when no tile shows it. One value can appear in several tiles.
        /// </summary>
        public List<TextView> GetValueViewsShowing(Info info)
        {
            List<TextView> valuesList = new List<TextView>();
            if (_settings.Frame1 == info)
            {
                valuesList.Add(_frame1ValueTextView);
            }
            if (_settings.Frame2 == info)
            {
                valuesList.Add(_frame2ValueTextView);
            }
            if (_settings.Frame3 == info)
            {
                valuesList.Add(_frame3ValueTextView);
            }

            if (_settings.Frame4 == info)
            {
                valuesList.Add(_frame4ValueTextView);
            }
            if (_settings.Frame5 == info)
            {
                valuesList.Add(_frame5ValueTextView);
            }
            if (_settings.Frame6 == info)
            {
                valuesList.Add(_frame6ValueTextView);
            }
            return valuesList;
        }
        #endregion

        #region Other

        private void InitializeFontTypeFace()
        {
            // Tiles 1 and 2 are not styled here because their views come from the first-tab
            // fragment.
            _lightTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            _regularTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            _boldTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _frame3ValueTextView.Typeface = _boldTypeFace;
            _frame4ValueTextView.Typeface = _boldTypeFace;
            _frame5ValueTextView.Typeface = _boldTypeFace;
            _frame6ValueTextView.Typeface = _boldTypeFace;
            _frame3LabelTextView.Typeface = _lightTypeFace;
            _frame4LabelTextView.Typeface = _lightTypeFace;
            _frame5LabelTextView.Typeface = _lightTypeFace;
            _frame6LabelTextView.Typeface = _lightTypeFace;
            _startTrackingButton.Typeface = _boldTypeFace;
            _stopTrackingButton.Typeface = _boldTypeFace;
            _pauseTrackingButton.Typeface = _boldTypeFace;

        }

        private void InitializeActivityComponents()
        {
            // Puts the screen in its idle state before any service call; _lastLocationPoint starts
            // as an empty object so the map update has something to read before data arrives.
            IsPreload = false;
            IsRunning = false;
            _isPaused = false;
            _isAlertDialogShown = false;
            _isHeartrateAvailable = false;
            _lastLocationPoint = new LocationPointDTO();
            _totalDistance = 0;

        }

        private void UnlockPauseStop()
        {
            if (_isLocked)
            {
                // Unlocking leaves the lap controls locked indoors, while locking below always
                // locks them.
                if (!_indoor)
                {
                    _lapTrackingFragment.SetLock(false);
                }
                _stopTrackingButton.Enabled = true;
                _pauseTrackingButton.Enabled = true;
                _isLocked = false;
                _unlockButton.SetBackgroundResource(Resource.Drawable.ic_lock_open_white_48dp);
            }
            else
            {
                _lapTrackingFragment.SetLock(true);
                _stopTrackingButton.Enabled = false;
                _pauseTrackingButton.Enabled = false;
                _isLocked = true;
                _unlockButton.SetBackgroundResource(Resource.Drawable.ic_lock_outline_white_48dp);
            }
        }

        private void PauseActivity()
        {
            // Both branches send the same "Pause" action; only the value written to
            // RunningService.IS_ACTIVITY_PAUSED differs, and the button text changes later through
            // PauseUI or ResumeUI.
            if (!_isPaused)
            {
                _service.SetAction("Pause");
                StartService(_service);
                RunningService.IS_ACTIVITY_PAUSED = true;
            }
            else
            {
                _service.SetAction("Pause");
                StartService(_service);
                RunningService.IS_ACTIVITY_PAUSED = false;
            }
        }

        public void PauseUI()
        {
            // Sets only the button text and the local flag; the service state was already changed
            // by PauseActivity.
            _pauseTrackingButton.Text = _resourceManager.GetString("resume", _cultureInfo);
            _isPaused = true;
        }

        public void ResumeUI()
        {
            _pauseTrackingButton.Text = _resourceManager.GetString("pause", _cultureInfo);
            _isPaused = false;
        }
        #endregion

        private void StopTracking()
        {
            // The service handles the stop; this screen changes no state here.
            _service.SetAction("Stop");
            StartService(_service);
            
        }

        private void RequestStart()
        {
            // The service decides when tracking begins, for example after a countdown reported
            // through UpdateCountdown, and then StartTracking switches the buttons.
            _service.SetAction("Start");
            StartService(_service);
        }
        #region "StartingGps"
        public void UpdateCountdown(int countdown)
        {
            // Posted to the UI thread so the service-side countdown can call it from any thread.
            RunOnUiThread(() => _startTrackingButton.Text = countdown.ToString());
        }

        private async Task StartingGps()
        {
            // Without usable Google Play Services the platform error dialog is shown with request
            // code 10, and cancelling it goes back to the home screen.
            int code = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (code == ConnectionResult.Success)
            {
                if (_locationManager != null)
                {
                    var isMessageRead = false;
                    // Polls every 2 seconds until the GPS provider is enabled; the explanation
                    // dialog is shown at most once per call, since the local flag stays true after
                    // the first show.
                    while (!this._locationManager.IsProviderEnabled(LocationManager.GpsProvider))
                    {
                        if (isMessageRead || _isAlertDialogShown == true)
                        {
                            //The dialog message should be read only once
                        }
                        else
                        {
                            var alertDialogBuilder = new AlertDialog.Builder(this, Resource.Style.myDialog);
                            alertDialogBuilder.SetMessage(_resourceManager.GetString("youNeedGps", _cultureInfo))
                                .SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (sender, args) =>
                                {
                                    // Opens the system location settings; clearing the field flag
                                    // lets a later call of this method show the dialog again.
                                    alertDialogBuilder.Dispose();
                                    this.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                                    _isAlertDialogShown = false;
                                })
                                .SetNegativeButton(_resourceManager.GetString("quit", _cultureInfo), (sender, args) =>
                                {
                                    // Quitting closes the tracking screen instead of waiting.
                                    this.Finish();
                                })
                                .SetCancelable(false) // Prevents users from leaving the page
                                .SetTitle(_resourceManager.GetString("activateGps", _cultureInfo));
                            alertDialogBuilder.Show();
                            isMessageRead = true;
                            _isAlertDialogShown = true;
                        }

                        //While the GPS is not activated we wait for it to be
                        await Task.Delay(2000);
                    }
                }
            }
            else
            {
                Dialog playServiceDialog = GoogleApiAvailability.Instance.GetErrorDialog(this, code, 10);
                    playServiceDialog.CancelEvent += playServiceDialog_CancelEvent;
                    playServiceDialog.Show();
            }
        }

        private void playServiceDialog_CancelEvent(object sender, EventArgs e)
        {
            Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
            this.StartActivity(intent);
        }
        #endregion

        public void ToggleCanStartRun(bool canStart)
        {
            // Without a location the start button stays disabled and shows the waiting text; once
            // a location exists it is enabled with the start text.
            if (canStart == false)
            {
                RunOnUiThread(() => _startTrackingButton.Enabled = false);
                RunOnUiThread(() => _startTrackingButton.Text = _resourceManager.GetString("waitingForLocationText", _cultureInfo));
            }
            else
            {
                RunOnUiThread(() => _startTrackingButton.Enabled = true);
                RunOnUiThread(() => _startTrackingButton.Text = _resourceManager.GetString("startText", _cultureInfo));
            }
        }

        public void StartTracking()
        {
            // May be called off the UI thread, so only the fields are set directly and every view
            // change is posted.
            IsRunning = true;
            _isPaused = false;
            // Si option lock activé, bouton de déverrouillage apparait sinon pas
            if (_settings.Lock)
            {
                if (!_indoor)
                {
                    // With the lock option on, the lap controls are locked with pause and stop.
                    RunOnUiThread(() => _lapTrackingFragment.SetLock(true));
                }
                _isLocked = true;
                RunOnUiThread(() => _unlockButton.Visibility = ViewStates.Visible);
            }
            else
            {
                // Without the lock option, pause and stop are enabled at once and the unlock
                // button is hidden.
                RunOnUiThread(() => _lapTrackingFragment.SetLock(false));
                _isLocked = false;
                RunOnUiThread(() => _unlockButton.Visibility = ViewStates.Invisible);
                RunOnUiThread(() => _stopTrackingButton.Enabled = true);
                RunOnUiThread(() => _pauseTrackingButton.Enabled = true);
            }
            // Fin d'option lock
            RunOnUiThread(() => _startTrackingButton.Visibility = ViewStates.Gone);
            RunOnUiThread(() => _buttonPauseStopLayout.Visibility = ViewStates.Visible);
        }


        public void GoToManualTrackingDataPopUp()
        {

            View popUpView = _inflater.Inflate(Resource.Layout.popUp_manual_tracking_data, null);
            // The popup covers the whole window; elevation only exists from API 21, so older
            // versions get no shadow.
            _popupWindow = new PopupWindow(popUpView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // Add shadow 
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _popupWindow.Elevation = 5.0f;
            }
            Button returnButton = popUpView.FindViewById<Button>(Resource.Id.validateTrackingDataButton);
            #region "Gestion heart rates"
            returnButton.Click += (a, b) => ReturnFromManualTracking();
            _maxHrNumberPicker = popUpView.FindViewById<NumberPicker>(Resource.Id.maxHrNumberPicker);
            // Maximum heart rate is picked between 120 and 210 and average between 90 and 190,
            // each starting at its lowest value.
            _maxHrNumberPicker.MaxValue = 210;
            _maxHrNumberPicker.MinValue = 120;
            _maxHrNumberPicker.Value = 120;
            _avgHrNumberPicker = popUpView.FindViewById<NumberPicker>(Resource.Id.avgHrNumberPicker);
            _avgHrNumberPicker.MaxValue = 190;
            _avgHrNumberPicker.MinValue = 90;
            _avgHrNumberPicker.Value = 90;
            UpdateNumberPickerStyle(_maxHrNumberPicker, 28);
            UpdateNumberPickerStyle(_avgHrNumberPicker, 28);
            _distanceEditText = popUpView.FindViewById<EditText>(Resource.Id.distanceTrackingEditText);
            TextView avgHrDataLabelTextView = popUpView.FindViewById<TextView>(Resource.Id.avgHrDataLabelTextView);
            TextView disctanceLabelTextView = popUpView.FindViewById<TextView>(Resource.Id.disctanceLabelTextView);
            _maxHrLabelTextView = popUpView.FindViewById<TextView>(Resource.Id.maxHrLabelTextView);
            _lannetraScheduleCheckBox = popUpView.FindViewById<CheckBox>(Resource.Id.lannetraScheduleCheckBox);
            _avgHrLabelTextView = popUpView.FindViewById<TextView>(Resource.Id.avgHrLabelTextView);

            _lannetraScheduleCheckBox.Click += _lannetraScheduleCheckBox_Click;
            returnButton.Text = _resourceManager.GetString("app-validate", _cultureInfo);
            avgHrDataLabelTextView.Text = _resourceManager.GetString("app-manualTrackingData-Title", _cultureInfo);
            disctanceLabelTextView.Text = _resourceManager.GetString("app-manualTrackingData-km", _cultureInfo);
            _lannetraScheduleCheckBox.Text = _resourceManager.GetString("app-manualTrackingData-haveHrData", _cultureInfo);
            _maxHrLabelTextView.Text = _resourceManager.GetString("app-manualTrackingData-maxHr", _cultureInfo);
            _avgHrLabelTextView.Text = _resourceManager.GetString("app-manualTrackingData-avgHr", _cultureInfo);
            _distanceEditText.Hint = _resourceManager.GetString("trackingDistanceLabelText", _cultureInfo);
            avgHrDataLabelTextView.Typeface = _boldTypeFace;
            disctanceLabelTextView.Typeface = _lightTypeFace;
            disctanceLabelTextView.Typeface = _regularTypeFace;
            _lannetraScheduleCheckBox.Typeface = _boldTypeFace;
            _maxHrLabelTextView.Typeface = _lightTypeFace;
            _avgHrLabelTextView.Typeface = _regularTypeFace;
            _distanceEditText.Typeface = _lightTypeFace;
            returnButton.Typeface = _boldTypeFace;


            // When heart rate data is available the checkbox is hidden and the pickers are hidden
            // too, so only the distance is entered.
            if (_isHeartrateAvailable)
            {
                _lannetraScheduleCheckBox.Visibility = ViewStates.Invisible;
                ToggleView(true);
            }

            // Show the popup window
            // which view you pass in doesn't matter, it is only used for the window tolken
            _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);
            #endregion
            #region "Gestion fond écran"
            // The dim is applied to the popup's window after it is shown: first through its parent
            // container's layout params, and if that cast or update throws, through the popup
            // view's own params.
            IWindowManager wm = GetSystemService(Context.WindowService).JavaCast<IWindowManager>();

            try
            {
                // Api >= 23
                View container = (View)_popupWindow.ContentView.Parent;
                var p = (WindowManagerLayoutParams)container.LayoutParameters;
                p.Flags = WindowManagerFlags.DimBehind;
                // 0.65 darkens the screen behind the popup to 65 percent dim.
                p.DimAmount = .65f;
                wm.UpdateViewLayout(container, p);
            }
            catch (Exception)
            {
                // Api <= 23
                var p = (WindowManagerLayoutParams)popUpView.LayoutParameters;
                p.Flags = WindowManagerFlags.DimBehind;
                p.DimAmount = .65f;
                wm.UpdateViewLayout(popUpView, p);
            }
            #endregion
        }

        private void _lannetraScheduleCheckBox_Click(object sender, EventArgs e)
        {
            // A checked box shows the heart-rate pickers and their labels; an unchecked box hides
            // them.
            if (_lannetraScheduleCheckBox.Checked)
            {
                ToggleView(false);
            }
            else
            {
                ToggleView(true);
            }
        }

        /// <summary>
        /// true hides both pickers and both labels, false shows them; the checkbox itself is left
        /// as it is.
        /// </summary>
        private void ToggleView(bool hidden)
        {
            if (hidden)
            {
                _maxHrNumberPicker.Visibility = ViewStates.Invisible;
                _avgHrNumberPicker.Visibility = ViewStates.Invisible;
                _maxHrLabelTextView.Visibility = ViewStates.Invisible;
                _avgHrLabelTextView.Visibility = ViewStates.Invisible;
            }
            else
            {
                _maxHrNumberPicker.Visibility = ViewStates.Visible;
                _avgHrNumberPicker.Visibility = ViewStates.Visible;
                _maxHrLabelTextView.Visibility = ViewStates.Visible;
                _avgHrLabelTextView.Visibility = ViewStates.Visible;
            }
        }

        public void ReturnFromManualTracking()
            //This method is called when the validate button is clicked in the manual tracking popup
        {
            try
            {
                // Parsing uses the thread's current culture, so "5.2" can fail where a comma is
                // the decimal mark; an empty or invalid entry throws and leads to the error dialog
                // below instead of a service call.
                double manualTrackingDistance = double.Parse(_distanceEditText.Text);

                // Heart rates are sent only when the checkbox is checked; distance is always sent.
                if (_lannetraScheduleCheckBox.Checked)
                {
                    _service.PutExtra("maxHR", _maxHrNumberPicker.Value);
                    _service.PutExtra("avgHR", _avgHrNumberPicker.Value);
                    _service.PutExtra("check", true);
                }
                _service.SetAction("ManualTracking");
                _service.PutExtra("distance", manualTrackingDistance);
                StartService(_service);
            }
            catch (Exception)
            {
                var alertDialogBuilder = new AlertDialog.Builder(this, Resource.Style.myDialog);
                alertDialogBuilder.SetMessage(_resourceManager.GetString("app-manualTrackingData-errorMsg", _cultureInfo))

                        .SetNeutralButton(_resourceManager.GetString("yesText", _cultureInfo), (a, b) =>
                        {
                        })
                        .SetTitle(_resourceManager.GetString("app-error", _cultureInfo));
                alertDialogBuilder.Show();
            }
        }

        /// <summary>
        /// Styles a NumberPicker by reflection on its private fields, because the platform API
        /// offers no setter for the wheel paint or the divider; any failure for a child is
        /// swallowed and the next child is tried.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 30)
        {
            if (picker == null)
                return;
            var count = picker.ChildCount;
            for (int i = 0; i < count; i++)
            {
                try
                {

                    var selectionDividerField = picker.Class.GetDeclaredField("mSelectionDivider");
                    selectionDividerField.Accessible = true;
                    // The divider is replaced with a fully transparent ColorDrawable so no
                    // selection lines are drawn.
                    selectionDividerField.Set(picker, new ColorDrawable(new Android.Graphics.Color(255, 255, 255, 0)));


                    var child = picker.GetChildAt(i);

                    // Only the picker's EditText child is restyled, along with the wheel paint
                    // that draws the neighbouring values, so both look the same.
                    if (child is EditText)
                    {
                        var selectorWheelPaintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        selectorWheelPaintField.Accessible = true;
                        var color = new Android.Graphics.Color(255, 255, 255);
                        var robotoCondensedRegular = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        ((Paint)selectorWheelPaintField.Get(picker)).TextSize = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
                        ((Paint)selectorWheelPaintField.Get(picker)).SetTypeface(robotoCondensedRegular);
                        ((Paint)selectorWheelPaintField.Get(picker)).Color = color;

                        
                        ((EditText)child).SetTextSize(ComplexUnitType.Sp, textSizeSp);
                        ((EditText)child).SetTextColor(color);
                        ((EditText)child).Typeface = robotoCondensedRegular;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        public void SetGpsSignalIndicator(int accuracy)
        {
            // Accuracy up to 60 gives the green-style tint, 61 to 100 orange, and anything above
            // 100 red; for example 45 is green and 80 is orange.
            if (accuracy <= 100)
            {
                if (accuracy > 60)
                {
                    _gpsSignalIndicatorImageView.SetColorFilter(Color.Orange);
                }
                else
                {
                    _gpsSignalIndicatorImageView.SetColorFilter(Color.Rgb(64, 164, 114));
                }
            }
            else
            {
                _gpsSignalIndicatorImageView.SetColorFilter(Color.Red);
            }
        }

        public void SetMapPosition(Location location)
        {
            _mapTrackingFragment.SetPosition(location);
        }

        public void UpdateAverageHeartrate(int averageHR)
        {

            // Stores the average and rewrites its tiles directly, so this must run on the UI
            // thread.
            _averageHeartrate = averageHR;
            List<TextView> list = GetValueViewsShowing(Info.AverageHeartrate);
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.Text = SetValueToLabel(Info.AverageHeartrate);
                }
            }
        }

        public override void OnBackPressed()
        {
            // Back is ignored while an activity is running or preloading; otherwise the service is
            // told the screen is being left before the normal back behaviour runs.
            if (IsRunning == false && IsPreload == false)
            {
                if (_service != null)
                {
                    _service.SetAction("LeaveTracking");
                    StartService(_service);
                }
                base.OnBackPressed();
            }
        }

        public void UpdateHeartrateData(HeartRateDTO heartrate)
        {
            // The stored value is also what SetValueToLabel reads for the InstantHeartrate tile,
            // and the view writes are posted so this can be called from any thread.
            _currentHeartrate = heartrate;

            var list = GetValueViewsShowing(Info.InstantHeartrate);
            if (list != null)
            {
                foreach (var item in list)
                {
                    RunOnUiThread(() => item.Text = SetValueToLabel(Info.InstantHeartrate));
                }
            }
        }

        public void ShowGpsLostPopup()
        {
            var alertDialogBuilder = new AlertDialog.Builder(this, Resource.Style.myDialog);
            // Yes stops the session through the service; No keeps tracking and only closes the
            // dialog.
            alertDialogBuilder.SetMessage(_resourceManager.GetString("app-lostGPS-wantToStopText", _cultureInfo))
                .SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (a, b) =>
                {
                    StopTracking();
                })
                .SetNegativeButton(_resourceManager.GetString("noText", _cultureInfo), (a, b) =>
                {
                })
                .SetTitle(_resourceManager.GetString("app-lostGPS-stopSession", _cultureInfo));
            // Only showing the dialog is posted, so the builder can be prepared from any thread.
            RunOnUiThread(() => alertDialogBuilder.Show());
        }

        public void LowBatteryAutoStop()
        {
            // Sends the stop action only while an activity is running, so an idle screen is left
            // as it is.
            if (IsRunning)
            {
                _service.SetAction("Stop");
                StartService(_service);
            }
        }
    }
}
