/*
 * Runs a workout session as an Android started service. Command intents select what to do, while
 * fused-location fixes and a Bluetooth heart-rate belt feed samples into one shared ActivityDTO. A
 * one-second timer drives the countdown, exercise timing, voice guidance and UI broadcasts. The
 * "MainAction" command configures a session, and "Start" begins it through an optional countdown
 * and StartSession. Structured sessions (trainings, tests, race warmups) consume TrainingItems
 * from the front and close a lap at each exercise end, while free sessions and the race itself
 * count elapsed time. At the end the activity is finalised by PrepareActivity, saved locally and
 * sent to the server, a summary screen is opened, and StopService clears the static state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using AnswersKit;
using CrashlyticsKit;
using LanneTra.BLL;
using LanneTra.BLL.Calculation;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Resources.Strings;
using Lannetra.Droid;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace LanneTra.Droid.Services
{

    /// <summary>
    /// Started, never bound, service. Every command arrives in OnStartCommand as an action string,
    /// and results leave either as broadcasts on the single reusable _intent or by starting
    /// activities.
    /// </summary>
    [Service]
    public class SessionService : Service
    {
        /// <summary>
        /// One Intent with action "UIUpdate" is reused for every broadcast. Each send overwrites
        /// the "Action" extra, but extras put by earlier sends stay on the intent, so a receiver
        /// can also see values left from previous broadcasts.
        /// </summary>
        private Intent _intent;
        private VoiceManager _voiceManager;
        private VoiceInstructionManager _voiceInstructionManager;
        /// <summary>
        /// The activity being built. It is static, so it is shared across the process, and it is
        /// replaced with a new ActivityDTO in each OnCreate.
        /// </summary>
        public static ActivityDTO _activity;
        private bool _isBackground;

        //Belt
        private IAdapter _adapter;
        /// <summary>
        /// Characteristic whose ValueUpdated event delivers belt readings. It is kept so that
        /// OnDestroy can stop updates and AttemptReconnectBelt can unsubscribe before searching
        /// again.
        /// </summary>
        private ICharacteristic _hrChar;
        /// <summary>
        /// Set by the first nonzero belt reading and cleared after 80 seconds without one in
        /// CheckIfReconnectBelt. It gates all heart-rate sampling.
        /// </summary>
        public static bool _isHeartrateAvailable;
        /// <summary>
        /// One-shot flags for the 10, 20 and 40 second silence thresholds in CheckIfReconnectBelt.
        /// Each lets its reconnect attempt fire once, and all three are cleared whenever a new belt
        /// value arrives.
        /// </summary>
        private bool _isAttemptingToReconnect;
        private bool _isAttemptingToReconnect2;
        private bool _isAttemptingToReconnect3;
        /// <summary>
        /// Latest nonzero belt reading. It is sampled into HeartRates once per stored GPS point
        /// outdoors, or on even seconds by the timer indoors, and is set to null after 80 seconds
        /// of silence.
        /// </summary>
        public HeartRateDTO _currentHeartrate;

        //TTS
        private ResourceManager _resourceManager;
        private System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// Sum of all item durations at configuration time. StopSession uses it for its 75 percent
        /// completion rule.
        /// </summary>
        private TimeSpan _totalTrainingDuration;

        //Notification
        private const int NOTIFICATION_ID = 100;

        private UserDTO _user;
        private LocalStorageManager _localStorageManager;

        private SettingsApp _settings;
        /// <summary>
        /// True from StartSession until a terminate path clears it. Stored location points and the
        /// Skip and NewLap commands only take effect while it is set.
        /// </summary>
        private bool _isRunning;
        private LocationPointDTO _lastSavedLocationPoint;
        private bool _isPaused;

        /// <summary>
        /// While true, the next stored fix is kept unfiltered and adds no distance. Pausing and the
        /// end of a race warmup set it again.
        /// </summary>
        private bool _isFirstLocationPoint = true;
        private bool _isLocked = true;

        /// <summary>
        /// System.Timers.Timer with a one-second interval. Its Elapsed handler runs on a
        /// thread-pool thread, not on the UI thread.
        /// </summary>
        private Timer _timer;
        private int _countDownDuration;
        private bool _isCountingDown;

        /// <summary>
        /// Duration of the item at the front of TrainingItems plus one second. The remaining
        /// exercise time is measured against it.
        /// </summary>
        private TimeSpan _currentExerciseLength;
        private bool _canSwitchExercise = true;
        /// <summary>
        /// Whole-second value of _time at the last handled tick. A tick that repeats this value is
        /// dropped in OnTimeEvent.
        /// </summary>
        private int _lastOnTimeSecond;

        /// <summary>
        /// Per-exercise figures, cleared by ResetExerciseValues whenever a lap or exercise changes.
        /// </summary>
        private double _currentExerciseDistance;
        private double _currentExerciseAverageSpeed;
        private double _currentExerciseAverageHeartrate;

        /// <summary>
        /// In structured sessions this is the remaining time of the current exercise. In free
        /// sessions and the race it is the total elapsed active time. The notification text shows
        /// it either way.
        /// </summary>
        private TimeSpan _time;

        public TimeSpan Time
        {
            get { return _time; }
            set { _time = value; }
        }

        private LapCalculation _lapCalculation;
        private CaloriesRunCalculation _calories;
        public double _currentInstantSpeed;
        private TimeSpan _currentExercisePace;

        private bool _isPlanGenerated;
        /// <summary>
        /// Running lap for free sessions. Its StartTime is set in StartSession and on each manual
        /// lap, and UpdateCurrentLap refreshes its totals every tick.
        /// </summary>
        public static LapDTO CurrentLap;

        private bool _raceMode;
        /// <summary>
        /// Race settings copied from the start intent and echoed back by UpdateActivityParameters.
        /// TerminateRace stores distance and prediction on the activity.
        /// </summary>
        public double _raceDistance;
        public TimeSpan _predictionTime;
        public double _raceAverageSpeed;
        public double _warmupSpeed;
        /// <summary>
        /// Kilometres given at start. For indoor sessions TerminateActivity uses it in place of the
        /// measured distance.
        /// </summary>
        private double _aproximativeDistance;

        private bool _isOnDemandTest;

        //Race
        private string _raceLabel;

        /// <summary>
        /// Remaining exercises, with the front item as the current one. This class never assigns it
        /// a list. It only reads it, removes finished items, clears it at the end of the race
        /// warmup and nulls it in StopService.
        /// </summary>
        public static List<TrainingItemDTO> TrainingItems;
        /// <summary>
        /// Filled from the twentieth lap by LoadCoachingPlanRequirement, saved locally and passed
        /// to the stress test summary.
        /// </summary>
        public static CoachingPlanRequirementsDTO CoachingPlanRequirements;

        private ActivityType _activityType;
        private FieldType _fieldType;
        private bool _isTraining;
        private bool _isFreeSession;
        /// <summary>
        /// Set when the last stored point is more than 30 seconds old, so the lost-GPS message is
        /// spoken once. The next fix in OnLocationChanged clears it.
        /// </summary>
        private bool _gpsLost;
        private int _trainingId;

        /// <summary>
        /// Polyline segments of the drawn route. A new segment starts on each resume, so the line
        /// breaks across pauses, and _mapBounds grows with every drawn point.
        /// </summary>
        public static List<Android.Gms.Maps.Model.PolylineOptions> _mapPaths;
        public static Android.Gms.Maps.Model.LatLngBounds.Builder _mapBounds;

        FusedLocationProviderCallback _fusedLocationProviderCallback;
        KalmanFilterService _kalmanFilterService;

        /// <summary>
        /// Process-wide flags, all reset together in StopService. IS_ACTIVITY_STARTED is set by
        /// HandleBeginEvent and decides whether StopService leaves the foreground.
        /// IS_ACTIVITY_PAUSED mirrors _isPaused, WANTS_TO_ABORT is raised by "Abort", and
        /// CHANGE_RACE_LAYOUT is raised when the warmup ends.
        /// </summary>
        public static bool IS_SERVICE_RUNNING;
        public static bool IS_ACTIVITY_STARTED;
        public static bool IS_ACTIVITY_PAUSED;
        public static bool IS_LOCATION_FOUND;
        public static bool WANTS_TO_ABORT;

        public static bool CHANGE_RACE_LAYOUT;

        /// <summary>
        /// Chooses the spoken introduction. Test types are checked before _isTraining, so a test
        /// that is also flagged as training gets the test introduction, and free sessions get none
        /// here. All paths except the first test compute intensity limits before presenting.
        /// </summary>
        internal void TTSInitialized()
        {
            if (_activityType == ActivityType.RunningTrainingTest)
            {
                _voiceInstructionManager.CalculateIntensityLimits();
                _voiceInstructionManager.PresentTestSeance(_user.FirstName);
            }
            else if (_activityType == ActivityType.RunningTrainingFirstTest)
            {
                _voiceInstructionManager.PresentFirstTest();
            }
            else if (_isTraining)
            {
                _voiceInstructionManager.CalculateIntensityLimits();
                _voiceInstructionManager.PresentSeance(_user.FirstName, _fieldType);
            }
            else if (_raceMode)
            {
                _voiceInstructionManager.CalculateIntensityLimits();
                _voiceInstructionManager.PresentRace(_user.FirstName);
            }
        }
        /// <summary>
        /// Location updates are requested only for outdoor sessions in "MainAction" and removed in
        /// OnDestroy.
        /// </summary>
        Android.Gms.Location.FusedLocationProviderClient _fusedLocationProviderClient;

        /// <summary>
        /// Builds every helper once per service instance. The thread culture, adjusted by
        /// CultureInfoManager, is used for all resource strings and speech. VoiceInstructionManager
        /// is created last because it takes the voice manager, resources, culture, activity and
        /// settings built above.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            _resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();
            _activity = new ActivityDTO();
            _localStorageManager = new LocalStorageManager();
            _user = _localStorageManager.ReadUserProfile(ApplicationContext);
            _timer = new Timer();
            // The one-second cadence is what HandleCountdown's ten steps and the even-second
            // indoor heart-rate sampling rely on.
            _timer.Interval = 1000;
            _timer.Elapsed += OnTimeEvent;
            _lapCalculation = new LapCalculation();
            _intent = new Intent("UIUpdate");
            _calories = new CaloriesRunCalculation();
            _voiceManager = new VoiceManager(ApplicationContext, _cultureInfo, this);
            _fusedLocationProviderCallback = new FusedLocationProviderCallback(this);
            _fusedLocationProviderClient = Android.Gms.Location.LocationServices.GetFusedLocationProviderClient(this);
            _mapBounds = new Android.Gms.Maps.Model.LatLngBounds.Builder();
            _mapPaths = new List<Android.Gms.Maps.Model.PolylineOptions>();
            _currentHeartrate = new HeartRateDTO();
            CurrentLap = new LapDTO();
            _kalmanFilterService = new KalmanFilterService();

            _voiceInstructionManager = new VoiceInstructionManager(this, _voiceManager, _resourceManager, _cultureInfo, TrainingItems, _activity, _settings);
        }

        /// <summary>
        /// Extras that are absent fall back to false, 0 or null. The enum extras are cast from
        /// ints, so a missing value becomes enum value 0. The race prediction is carried as ticks,
        /// and UpdateActivityParameters writes the same keys back.
        /// </summary>
        private void GetSessionParameters(Intent intent)
        {
            _raceMode = intent.GetBooleanExtra("isRaceSession", false);
            _raceDistance = intent.GetDoubleExtra("raceDistance", default(Double));
            _predictionTime = TimeSpan.FromTicks(intent.GetLongExtra("racePredictionTime", default(long)));
            _raceAverageSpeed = intent.GetDoubleExtra("raceAverageSpeed", default(Double));
            _warmupSpeed = intent.GetDoubleExtra("warmupSpeed", default(Double));
            //Kilometers
            _aproximativeDistance = intent.GetDoubleExtra("aproximativeDistance", default(Double));
            _isOnDemandTest = intent.GetBooleanExtra("isOnDemand", false);
            _raceLabel = intent.GetStringExtra("raceLabel");
            _activityType = (ActivityType)intent.GetIntExtra("activityType", default(int));
            _fieldType = (FieldType)intent.GetIntExtra("fieldType", default(int));
            _isTraining = intent.GetBooleanExtra("isTraining", false);
            _isFreeSession = intent.GetBooleanExtra("isFreeSession", false);
            _trainingId = intent.GetIntExtra("trainingId", default(int));
        }

        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // A sticky service recreated by the system receives a null intent. It is ignored and
            // Sticky is returned again.
            if (intent == null || intent.Action == null)
            {
                return StartCommandResult.Sticky;
            }
            switch (intent.Action)
            {
                //Get parameters from sessionActivity
                case "MainAction":
                    // Parameters must be read first, because InitializeActivity copies the field
                    // type, activity type and training id onto _activity. The belt task is not
                    // awaited and runs alongside.
                    GetSessionParameters(intent);
                    InitializeActivity();
                    InitializeBluetoothBelt();
                    if (!_isFreeSession)
                    {
                        // A training list is needed by non-free sessions that are not races, and
                        // by races that have warmup items. If the list is null, the user is sent
                        // home with a popup flag and the service stops.
                        if (!_raceMode || TrainingItems.Any())
                        {
                            if (TrainingItems == null)
                            {
                                var intentHome = new Intent(this, typeof(LanneTra.Droid.Activities.HomeActivity));
                                intentHome.PutExtra("showNoTrainingItemsPopUp", true);
                                StartActivity(intentHome);
                                StopService();
                                break;
                            }
                            // For example, items of 10 and 5 minutes give 900 seconds in total.
                            // The first item's 0:10:00 becomes 0:10:01 on the next line.
                            _totalTrainingDuration = TimeSpan.FromSeconds((TrainingItems.Sum(t => t.Duration.TotalSeconds)));
                            _currentExerciseLength = TrainingItems.FirstOrDefault().Duration;
                            //Add one second because the timer ends a little bit sooner
                            _currentExerciseLength = new TimeSpan(_currentExerciseLength.Hours, _currentExerciseLength.Minutes, _currentExerciseLength.Seconds + 1);
                        }
                    }
                    // Outdoor sessions get high-accuracy fixes every 2 seconds, and the returned
                    // task is discarded. Indoor sessions get no fixes from here, which is why the
                    // timer samples heart rate for them.
                    if (_fieldType == FieldType.Outdoor)
                    {
                        var locationRequest = new Android.Gms.Location.LocationRequest()
                            .SetPriority(Android.Gms.Location.LocationRequest.PriorityHighAccuracy)
                            .SetInterval(2000)
                            .SetFastestInterval(2000);
                        _ = _fusedLocationProviderClient.RequestLocationUpdatesAsync(locationRequest, _fusedLocationProviderCallback, null);
                    }
                    // Tells the UI that configuration is done.
                    _intent.PutExtra("Action", "InitializeList");
                    SendBroadcast(_intent);
                    break;
                //Call from notification bar Play button
                case "Start":
                    // The service is put in the foreground with its notification before the timer
                    // starts. HandleBeginEvent then sets IS_ACTIVITY_STARTED, which StopService
                    // later checks before calling StopForeground.
                    var startingNotification = BuildNotification(false);
                    StartForeground(NOTIFICATION_ID, startingNotification);
                    HandleBeginEvent();
                    break;
                //Call from notification bar Pause button
                case "Pause":
                    // Toggles pause and resume, then shows the resume action in the notification.
                    // After a resume, the next timer tick rebuilds the notification with the pause
                    // action through UpdateNotification(false).
                    HandlePauseEvent();
                    UpdateNotification(true);
                    break;
                //Call from notification bar Stop button
                case "Stop":
                    // How the session ends depends on its kind; StopSession chooses the path.
                    StopSession();
                    break;
                //Call from sessionActivity
                case "Skip":
                    // Ends the current exercise early through the same HandleExerciseEnd that runs
                    // when the remaining time reaches zero. Nothing happens when the session is
                    // not running.
                    if (!_isRunning)
                    {
                        break;
                    }
                    HandleExerciseEnd();
                    break;
                case "LeaveTracking":
                    StopService();
                    break;
                case "NewLap":
                    HandleNewLapEvent();
                    break;
                case "Abort":
                    // The notification's Stop button sends this action. It only raises the static
                    // flag and brings SessionActivity to the front; the session itself is not
                    // ended here.
                    WANTS_TO_ABORT = true;
                    var activityIntent = new Intent(Application, typeof(LanneTra.Droid.Activities.SessionActivity));
                    activityIntent.SetFlags(ActivityFlags.NewTask);
                    StartActivity(activityIntent);
                    break;
                case "ChangeRaceLayout":
                    // Sends the same FinishedRaceWarmup and CanStart broadcasts that
                    // TerminateRaceHeatingActivity sends, without changing any session state.
                    _intent.PutExtra("Action", "FinishedRaceWarmup");
                    SendBroadcast(_intent);
                    ToggleBegin(false);
                    break;
                case "SendDataBack":
                    // Replays the current state so a screen can rebuild itself: the parameters,
                    // the live values and, if any exist, the training list.
                    UpdateActivityParameters();
                    UpdateUI();
                    if (TrainingItems != null && TrainingItems.Any())
                    {
                        UpdateTrainingItemsUI();
                    }
                    break;
                case "ManualTracking":
                    // Carries the answers to the manual form that TerminateFreeSession requests
                    // for indoor free sessions. Missing extras default to 0 or false.
                    ReturnFromManualTracking(intent.GetDoubleExtra("distance", 0),
                    intent.GetIntExtra("maxHR", 0),
                    intent.GetIntExtra("avgHR", 0),
                    intent.GetBooleanExtra("check", false));
                    break;
            }
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// For example, 5 km over 25 minutes gives AverageSpeed 12 and Pace 5 minutes. With zero
        /// distance the pace is infinite and is not stored. Manual heart rates are used only when
        /// no belt samples exist and check is set. SendActivity stops the service once the upload
        /// finishes.
        /// </summary>
        public void ReturnFromManualTracking(double distance, int maxHR, int avgHR, bool check)
        {
            _activity.TotalDistance = distance;
            _activity.AverageSpeed = distance / _activity.TotalDuration.TotalHours;
            double pace = _activity.TotalDuration.TotalMinutes / distance;
            if (!double.IsInfinity(pace) && !double.IsNaN(pace))
                _activity.Pace = TimeSpan.FromMinutes(pace);
            if ((_activity.HeartRates == null || !_activity.HeartRates.Any()) && check)
            {
                _activity.MaxHeartRate = maxHR;
                _activity.AverageHeartRate = avgHR;
            }
            if (_user != null && _user.Weight != default(int))
            {
                _activity.KiloCalories = _calories.CalculateCalories(_activity, _user.Weight);
            }
            _localStorageManager.SaveActivity(this, _activity);
            SendActivity();
            var intent = new Intent(Application, typeof(FreeRunSummaryActivity));
            intent.SetFlags(ActivityFlags.NewTask);
            FreeRunSummaryActivity._outdoorActivity = _activity;
            StartActivity(intent);
        }

        /// <summary>
        /// Writes back the same keys GetSessionParameters reads, so the UI receives the whole
        /// configuration in one broadcast.
        /// </summary>
        private void UpdateActivityParameters()
        {
            _intent.PutExtra("Action", "UpdateActivityParameters");
            _intent.PutExtra("isOnDemand", _isOnDemandTest);
            _intent.PutExtra("isTraining", _isTraining);
            _intent.PutExtra("isFreeSession", _isFreeSession);
            _intent.PutExtra("isRaceSession", _raceMode);
            _intent.PutExtra("raceDistance", _raceDistance);
            _intent.PutExtra("activityType", (int)_activityType);
            _intent.PutExtra("fieldType", (int)_fieldType);
            _intent.PutExtra("racePredictionTime", _predictionTime.Ticks);
            _intent.PutExtra("raceAverageSpeed", _raceAverageSpeed);
            _intent.PutExtra("warmupSpeed", _warmupSpeed);
            _intent.PutExtra("raceLabel", _raceLabel);
            _intent.PutExtra("trainingId", _trainingId);
            _intent.PutExtra("aproximativeDistance", _aproximativeDistance);
            SendBroadcast(_intent);
        }

        /// <summary>
        /// The content intent opens SessionActivity and clears its task. The first action sends
        /// "Pause", which toggles the pause state, and the button labelled Stop sends "Abort". The
        /// resume flag picks the play icon and localised resume label, or else the pause icon.
        /// Training sessions add the front item's label to the text. Both pending service intents
        /// use request code 0 but differ by action, so Android keeps them apart.
        /// </summary>
        private Notification BuildNotification(bool resume)
        {
            var intent = new Intent(this, typeof(SessionActivity));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            var pauseIntent = new Intent(this, typeof(SessionService));
            pauseIntent.SetAction("Pause");

            PendingIntent pausePendingIntent = PendingIntent.GetService(this, 0, pauseIntent, 0);
            var abortIntent = new Intent(this, typeof(SessionService));
            abortIntent.SetAction("Abort");

            PendingIntent abortPendingIntent = PendingIntent.GetService(this, 0, abortIntent, 0);
            Notification notification = null;
            if (TrainingItems != null && TrainingItems.Any())
            {
                notification = new NotificationCompat.Builder(this, "69")
                       .SetContentTitle(_resourceManager.GetString("app_session_lannetra", _cultureInfo))
                       .SetTicker(_time.ToString(@"h\:mm\:ss"))
                       .SetSound(null)
                       .SetContentText(_time.ToString(@"h\:mm\:ss") + " - " + TrainingItems.FirstOrDefault().TrainingLabel)
                       .SetSmallIcon(Resource.Drawable.icon_notification).SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.icon_round))
                       .SetContentIntent(pendingIntent)
                       .SetOngoing(true)
                       .AddAction(resume ? Resource.Drawable.outline_play_circle_outline_black_18 : Resource.Drawable.outline_pause_circle_outline_black_18, resume ? _resourceManager.GetString("resume", _cultureInfo) : "Pause", pausePendingIntent)
                       .AddAction(Resource.Drawable.ic_stop_black_18dp, "Stop", abortPendingIntent)
                       .Build();
            }
            else
            {
                notification = new NotificationCompat.Builder(this, "69")
                     .SetContentTitle(_resourceManager.GetString("app_session_lannetra", _cultureInfo))
                     .SetTicker(_time.ToString(@"h\:mm\:ss"))
                     .SetContentText(_time.ToString(@"h\:mm\:ss"))
                     .SetSound(null)
                     .SetSmallIcon(Resource.Drawable.icon_notification).SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.icon_round))
                     .SetContentIntent(pendingIntent)
                     .SetOngoing(true)
                     .AddAction(resume ? Resource.Drawable.outline_play_circle_outline_black_18 : Resource.Drawable.outline_pause_circle_outline_black_18, resume ? _resourceManager.GetString("resume", _cultureInfo) : "Pause", pausePendingIntent)
                     .AddAction(Resource.Drawable.ic_stop_black_18dp, "Stop", abortPendingIntent)
                     .Build();
            }
            return notification;
        }

        /// <summary>
        /// Reusing NOTIFICATION_ID replaces the foreground notification in place. The timer calls
        /// this every tick.
        /// </summary>
        private void UpdateNotification(bool resume)
        {
            var notification = BuildNotification(resume);
            var manager = (NotificationManager)GetSystemService(NotificationService);
            manager.Notify(NOTIFICATION_ID, notification);
        }

        public override IBinder OnBind(Intent intent)
        {
            // This are a Started Service only, so we return null here.
            return null;
        }

        /// <summary>
        /// Releases the belt, location and speech resources. Errors from removing location updates
        /// are swallowed so destruction continues. Speech is only stopped when GetSpeech returns an
        /// engine.
        /// </summary>
        public override void OnDestroy()
        {
            if (_hrChar != null) _hrChar.StopUpdatesAsync();
            if (_fusedLocationProviderClient != null)
            {
                try
                {
                    _ = _fusedLocationProviderClient.RemoveLocationUpdates(_fusedLocationProviderCallback);
                }// disconnect from Fused Location Services
                catch (Exception)
                {
                }
            }
            if (_voiceManager.GetSpeech() != null)
            {
                _voiceManager.StopSpeaking();
                _voiceManager.ShutdownSpeaker();
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Main intake for fixes. Before the start, a fix only moves the map marker. While running,
        /// a fix is stored if it is the first one, if the last stored point's TimeSpan.Seconds
        /// component exceeds SecondsForGPS, or if DistanceCalculation with 'K' gives at least 5.
        /// Every other fix only produces the LocationFound broadcast.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location)
        {
            if (location != null)
            {
                _gpsLost = false;
                // Every fix, stored or not, reports its accuracy and clears _gpsLost, so a later
                // 30-second gap can warn again.
                LocationFound(location.Accuracy);

                if (_isRunning)
                {
                    if (_isFirstLocationPoint || DateTime.Now.Subtract(_activity.LocationPoints.LastOrDefault().Time).Seconds > _settings.SecondsForGPS || DistanceCalculation.Distance(_activity.LocationPoints.LastOrDefault().Latitude, _activity.LocationPoints.LastOrDefault().Longitude, location.Latitude, location.Longitude, 'K') >= 5)
                    {
                        //Data is added at each X seconds
                        UpdateLastLocation(location);
                        // Written to in-progress storage and to the activity. Points stored while
                        // paused carry PauseLocationPoint and do not reach the map, heart-rate or
                        // statistics steps below.
                        ActivityInProgressStorageManager.InsertLocationPoint(_user.Email, _lastSavedLocationPoint);
                        _activity.LocationPoints.Add(_lastSavedLocationPoint);

                        if (!_isPaused)
                        {
                            UpdateMapRoad();

                            // One heart-rate sample per stored point. The same reading object is
                            // added again until the belt sends a new value, and
                            // CheckIfReconnectBelt measures how old that reading is.
                            if (_isHeartrateAvailable && _currentHeartrate != null)
                            {
                                ActivityInProgressStorageManager.InsertHeartrate(_user.Email, _currentHeartrate);
                                _activity.HeartRates.Add(_currentHeartrate);
                                CheckIfReconnectBelt();
                                UpdateAverageHeartrate();
                            }

                            //Activity statistics are updated
                            if (!_isFirstLocationPoint)
                            {
                                // A point stored with the first-point flag set starts a new
                                // stretch, so no distance, speed or pace update runs for it.
                                UpdateActivity();
                                ActivityInProgressStorageManager.UpdateActivity(_user.Email, _activity);
                            }
                        }
                        //Continue updating location even if paused
                        UpdateLastLocation(location);
                    }
                    // Cleared only while running. Before the start the flag stays true, so every
                    // fix takes the branch below.
                    _isFirstLocationPoint = false;
                }
                else
                {
                    if (_isFirstLocationPoint)
                    {
                        // Moves the marker to the raw position without recording anything.
                        UpdateLastLocation(location);
                        UpdateMapPoint();
                    }
                }
            }
        }

        /// <summary>
        /// The first point keeps its raw coordinates, copied into the Kalman fields as well. Later
        /// points copy the previous saved point field by field as the prior (except
        /// LocationPointType), build a raw point from the fix, and store FilterLocationPoint's
        /// result. Speed is taken from _currentInstantSpeed, which earlier points produced. If no
        /// previous point exists on the non-first path, nothing changes.
        /// </summary>
        private void UpdateLastLocation(Android.Locations.Location location)
        {
            if (_isFirstLocationPoint)
            {
                _lastSavedLocationPoint = new LocationPointDTO();
                _lastSavedLocationPoint.Latitude = location.Latitude;
                _lastSavedLocationPoint.Longitude = location.Longitude;
                _lastSavedLocationPoint.Speed = _currentInstantSpeed;
                _lastSavedLocationPoint.Altitude = location.Altitude;
                // Local time with Kind Unspecified. Every timestamp in this class is built this
                // way, so comparisons with DateTime.Now stay consistent.
                _lastSavedLocationPoint.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                _lastSavedLocationPoint.HorizontalAccuracy = location.Accuracy;
                _lastSavedLocationPoint.BatteryLevel = GetBatteryLevel();
                _lastSavedLocationPoint.LatitudeKalman = location.Latitude;
                _lastSavedLocationPoint.LongitudeKalman = location.Longitude;
                if (_isPaused)
                {
                    _lastSavedLocationPoint.LocationPointType = LocationPointType.PauseLocationPoint;
                }
            }
            else
            {
                if (_lastSavedLocationPoint != null)
                {
                    var unfilteredLocationPoint = new LocationPointDTO();
                    unfilteredLocationPoint.Latitude = _lastSavedLocationPoint.Latitude;
                    unfilteredLocationPoint.Longitude = _lastSavedLocationPoint.Longitude;
                    unfilteredLocationPoint.Speed = _lastSavedLocationPoint.Speed;
                    unfilteredLocationPoint.Altitude = _lastSavedLocationPoint.Altitude;
                    unfilteredLocationPoint.Time = _lastSavedLocationPoint.Time;
                    unfilteredLocationPoint.HorizontalAccuracy = _lastSavedLocationPoint.HorizontalAccuracy;
                    unfilteredLocationPoint.BatteryLevel = _lastSavedLocationPoint.BatteryLevel;
                    unfilteredLocationPoint.LatitudeKalman = _lastSavedLocationPoint.LatitudeKalman;
                    unfilteredLocationPoint.LongitudeKalman = _lastSavedLocationPoint.LongitudeKalman;

                    _lastSavedLocationPoint = new LocationPointDTO();
                    _lastSavedLocationPoint.Latitude = location.Latitude;
                    _lastSavedLocationPoint.Longitude = location.Longitude;
                    _lastSavedLocationPoint.Speed = _currentInstantSpeed;
                    _lastSavedLocationPoint.Altitude = location.Altitude;
                    _lastSavedLocationPoint.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                    _lastSavedLocationPoint.HorizontalAccuracy = location.Accuracy;
                    _lastSavedLocationPoint.BatteryLevel = GetBatteryLevel();
                    _lastSavedLocationPoint.LatitudeKalman = location.Latitude;
                    _lastSavedLocationPoint.LongitudeKalman = location.Longitude;

                    if (_isPaused)
                    {
                        _lastSavedLocationPoint.LocationPointType = LocationPointType.PauseLocationPoint;
                    }

                    _lastSavedLocationPoint = _kalmanFilterService.FilterLocationPoint(unfilteredLocationPoint, _lastSavedLocationPoint);
                }
            }
        }

        /// <summary>
        /// RegisterReceiver with a null receiver returns the sticky battery broadcast without
        /// registering anything. level divided by scale gives a fraction, for example 45 over 100
        /// gives 0.45.
        /// </summary>
        private float GetBatteryLevel()
        {
            //get the battery value
            var iFilter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent battery = RegisterReceiver(null, iFilter);
            int level = battery.GetIntExtra("level", -1);
            int scale = battery.GetIntExtra("scale", -1);
            return (float)level / scale;
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        private void InitializeActivity()
        {
            _activity.FieldType = _fieldType;
            _activity.ActivityType = _activityType;
            _activity.TrainingId = _trainingId;
            // Stores "Android - " followed by the installed package's version name.
            _activity.AppVersion = "Android - " + PackageManager.GetPackageInfo(PackageName, 0).VersionName;
        }

        /// <summary>
        /// Distance must be updated first, because the average speed and pace steps divide by the
        /// new totals.
        /// </summary>
        private void UpdateActivity()
        {
            UpdateTotalDistance();
            UpdateAverageSpeed();
            UpdateInstantSpeed();
            UpdateAveragePace();
        }

        /// <summary>
        /// Structured sessions hand over to StartTraining and return, so CurrentLap.StartTime is
        /// not set for them; their laps come from NewLap instead. Free sessions hear the welcome
        /// message, and a race without warmup items gets LetsGoRace.
        /// </summary>
        private void StartSession()
        {
            _isRunning = true;
            ToggleBegin(true);
            if (!_isFreeSession)
            {
                if (!_raceMode || TrainingItems.Any())
                {
                    _voiceInstructionManager.StartTraining();
                    return;
                }
            }
            CurrentLap.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
            if (_isFreeSession)
            {
                _voiceManager.Speak(_resourceManager.GetString("app-tracking-welcomeMessage", _cultureInfo));//"D'accord c'est parti ! Tu entends des bips toutes les secondes pour le suivi de ta FCT et du temps."
            }
            else if (_raceMode && !TrainingItems.Any())
            {
                _voiceInstructionManager.LetsGoRace();
            }
        }

        private void StopSession()
        {
            // Races are handled first. While warmup items remain, stopping ends the warmup instead
            // of the session.
            if (_raceMode && TrainingItems.Any())
            {
                TerminateRaceHeatingActivity();
                return;
            }
            else if (_raceMode && !TrainingItems.Any())
            {
                TerminateRace();
                return;
            }
            _isRunning = false;
            _timer.Stop();

            if (!_isFreeSession)
            {
                // A list that is empty, or whose current item is a regeneration, counts as
                // complete: the lap is closed, the activity finished and the service stopped.
                if ((TrainingItems != null && (!TrainingItems.Any() ||
                    TrainingItems.FirstOrDefault().TrainingItemType == ExerciseType.RunningRegeneration)))
                {
                    NewLap();
                    TerminateActivity();
                    StopService();
                    return;
                }
                else if (_isTraining)
                {
                    // For example, a 40-minute plan needs at least 30 minutes of active time to
                    // count as a completed training.
                    double trainingPercentage = _totalTrainingDuration.TotalSeconds * 0.75;
                    if (_activity.TotalDuration.TotalSeconds >= trainingPercentage)
                    {
                        NewLap();
                        TerminateActivity();
                        return;
                    }
                    else
                    {
                        // Below the threshold, the activity is kept as a plain running activity
                        // with no training id. It is saved locally but not sent, the in-progress
                        // data is deleted, and the user returns home.
                        PrepareActivity();
                        _activity.TrainingId = 0;
                        _activity.ActivityType = ActivityType.Running;
                        _localStorageManager.SaveActivity(ApplicationContext, _activity);
                        ActivityInProgressStorageManager.DeleteAllData(_user.Email);
                    }
                }
                else if (_activityType == ActivityType.RunningTrainingFirstTest)
                {
                    // A first test that is stopped early is saved locally with its own type.
                    PrepareActivity();
                    _localStorageManager.SaveActivity(ApplicationContext, _activity);
                }
                var intent = new Intent(this, typeof(LanneTra.Droid.Activities.HomeActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                StartActivity(intent);
                StopService();
            }
            else
                TerminateFreeSession();
        }

        /// <summary>
        /// Started without awaiting when the first test enters its regeneration item. The
        /// requirements and activity are saved locally before the request. On success the profile
        /// is marked and saved, the stored test and requirements are deleted, and _isPlanGenerated
        /// is set for TerminateActivity to read. Any exception, including one from
        /// LoadCoachingPlanRequirement, only logs "Plan not generated", and copies written before
        /// the failure stay.
        /// </summary>
        private async Task AttemptGeneratePlanAsync()
        {
            try
            {
                LoadCoachingPlanRequirement();
                _localStorageManager.SaveFirstStressTest(ApplicationContext, CoachingPlanRequirements);
                _localStorageManager.SaveActivity(ApplicationContext, _activity);

                var token = _localStorageManager.ReadToken(ApplicationContext);
                await new JsonApiRequests().GeneratePlanAsync(token, CoachingPlanRequirements);
                _user.HasCoachingPlan = true;
                _localStorageManager.SaveProfile(ApplicationContext, _user);
                _localStorageManager.DeleteFirstStressTest(ApplicationContext);
                _isPlanGenerated = true;
                Answers.Instance.LogCustom("Plan generated", null);
                _localStorageManager.DeleteRequirements(ApplicationContext);
            }
            catch (Exception)
            {
                Answers.Instance.LogCustom("Plan not generated", null);
            }
        }

        /// <summary>
        /// Finishes the race. The label, distance and prediction are stored, it is saved and spoken
        /// feedback is given, then it is sent, and SendActivity stops the service when the upload
        /// finishes. The summary opens at once.
        /// </summary>
        private void TerminateRace()
        {
            _timer.Stop();
            _isRunning = false;
            PrepareActivity();
            _activity.Label = _raceLabel;
            _activity.RaceDistance = _raceDistance;
            _activity.RacePrediction = _predictionTime;
            _localStorageManager.SaveActivity(ApplicationContext, _activity);
            _voiceInstructionManager.TerminateRaceFeedback();
            SendActivity();
            FreeRunSummaryActivity._outdoorActivity = _activity;
            var intent = new Intent(Application, typeof(FreeRunSummaryActivity));
            intent.SetFlags(ActivityFlags.NewTask);
            StartActivity(intent);
            ActivityInProgressStorageManager.DeleteAllData(_user.Email);
        }

        /// <summary>
        /// Indoor free sessions ask the UI for a manual form, and the answers return later through
        /// "ManualTracking". Outdoor ones are saved, sent and summarised at once. The in-progress
        /// data is deleted in both cases.
        /// </summary>
        private void TerminateFreeSession()
        {
            PrepareActivity();
            NewLap();
            if (_activity.FieldType == FieldType.Indoor)
            {
                _intent.PutExtra("Action", "ShowManualTracking");
                SendBroadcast(_intent);
            }
            else
            {
                _localStorageManager.SaveActivity(ApplicationContext, _activity);
                SendActivity();
                var intent = new Intent(Application, typeof(FreeRunSummaryActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                FreeRunSummaryActivity._outdoorActivity = _activity;
                StartActivity(intent);
            }
            ActivityInProgressStorageManager.DeleteAllData(_user.Email);
        }

        private void StopService()
        {
            // StopForeground is called only when "Start" was received, which is the only place
            // StartForeground runs. StopSelf queues destruction, and OnDestroy runs afterwards.
            if (IS_ACTIVITY_STARTED)
                StopForeground(true);
            StopSelf();
            TrainingItems = null;
            _mapPaths = null;
            _mapBounds = null;
            CoachingPlanRequirements = null;
            TrainingItems = null;
            IS_ACTIVITY_PAUSED = false;
            IS_SERVICE_RUNNING = false;
            IS_ACTIVITY_STARTED = false;
            WANTS_TO_ABORT = false;
            IS_LOCATION_FOUND = false;
            CHANGE_RACE_LAYOUT = false;
            var manager = (NotificationManager)GetSystemService(NotificationService);
            manager.Cancel(NOTIFICATION_ID);
        }

        /// <summary>
        /// Stops timing, finalises the activity, applies the indoor distance, saves it, and then
        /// either sends a training or shows the stress test summary.
        /// </summary>
        private void TerminateActivity()
        {
            Console.WriteLine("end");
            _timer.Stop();
            _isRunning = false;

            PrepareActivity();

            if (_activity.ActivityType == ActivityType.RunningTrainingTest)
            {
                var distance = _activity.Laps.ElementAtOrDefault(4)?.TotalDistance;
            }

            /*Correct distance, speed, pace*/
            if (_fieldType == FieldType.Indoor)
            {
                // For example, 8 km over 40 minutes gives AverageSpeed 12 and Pace 5 minutes. With
                // zero distance the pace is not set.
                _activity.TotalDistance = _aproximativeDistance;
                _activity.AverageSpeed = _aproximativeDistance / _activity.TotalDuration.TotalHours;
                double pace = _activity.TotalDuration.TotalMinutes / _aproximativeDistance;
                if (!double.IsInfinity(pace) && !double.IsNaN(pace))
                    _activity.Pace = TimeSpan.FromMinutes(pace);


                if (_user != null && _user.Weight != default(int))
                {
                    _activity.KiloCalories = _calories.CalculateCalories(_activity, _user.Weight);
                }
            }

            _localStorageManager.SaveActivity(ApplicationContext, _activity);

            //What to do next if training - send the activity and navigate to the summary
            //If not a training - send the activity and go to the stress test summary
            if (_isTraining)
            {
                // Plan trainings also mark the plan entry done, while on-demand tests are only
                // sent. Both stop the service when the network call finishes, while the summary
                // opens immediately.
                if (!_isOnDemandTest)
                {
                    SaveTraining();
                }
                else
                {
                    SaveOnDemandTest();
                }
                FreeRunSummaryActivity._outdoorActivity = _activity;
                var intent = new Intent(Application, typeof(FreeRunSummaryActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                StartActivity(intent);
            }
            else
            {
                // Tests that are not trainings go to the stress test summary with the activity,
                // the requirements and, if plan generation has already succeeded, the "generated"
                // extra.
                SendActivity();
                var intent = new Intent(Application, typeof(StressTestSummaryActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                StressTestSummaryActivity._selectedActivity = _activity;
                StressTestSummaryActivity._requirements = CoachingPlanRequirements;
                if (_isPlanGenerated)
                {
                    intent.PutExtra("generated", "1");
                }
                StartActivity(intent);
            }
            // In-progress data is cleared on every branch, after the local save.
            ActivityInProgressStorageManager.DeleteAllData(_user.Email);
        }

        /// <summary>
        /// Stores the server id and fit points, marks the activity synced and saves it again.
        /// Failures are ignored, which leaves the local copy unsynced. StopService runs in finally,
        /// so every caller ends the service through it.
        /// </summary>
        private async Task SendActivity()
        {
            try
            {
                var sentActivity = await RequestsSingleton.Instance.SendActivity(ApplicationContext, JsonConvert.SerializeObject(_activity));
                _activity.Id = sentActivity.Id;
                _activity.SessionFitPoints = sentActivity.SessionFitPoints;
                _activity.IsSynced = true;
                _localStorageManager.SaveActivity(ApplicationContext, _activity);
            }
            catch (Exception)
            {
            }
            finally
            {
                StopService();
            }
        }

        /// <summary>
        /// The plan entry is marked done and saved locally before the upload, so the completion
        /// survives a failed send. Errors go to Crashlytics, and the service stops in finally.
        /// </summary>
        public async Task SaveTraining()
        {
            Crashlytics.Instance.Log("OnSaveTraining");
            var token = _localStorageManager.ReadToken(ApplicationContext);
            try
            {
                //Update local plan db
                var plan = _localStorageManager.GetPlanAsync(ApplicationContext);
                foreach (var training in plan.Trainings)
                {
                    if (training.Id == _trainingId)
                    {
                        training.IsDone = true;
                    }
                }
                _localStorageManager.SavePlan(ApplicationContext, JsonConvert.SerializeObject(plan));

                //Send activity
                var sentActivity = await RequestsSingleton.Instance.SendActivity(ApplicationContext, JsonConvert.SerializeObject(_activity));
                _activity.Id = sentActivity.Id;
                _activity.SessionFitPoints = sentActivity.SessionFitPoints;
                _activity.IsSynced = true;
                _localStorageManager.SaveActivity(ApplicationContext, _activity);
            }
            catch (Exception ex)
            {
                Crashlytics.Instance.RecordException(ex);
            }
            finally
            {
                StopService();
            }
        }

        /// <summary>
        /// Same upload as SaveTraining but without touching the plan.
        /// </summary>
        private async Task SaveOnDemandTest()
        {
            Crashlytics.Instance.Log("OnSaveOnDemandTest");
            var token = _localStorageManager.ReadToken(ApplicationContext);
            var distance = _activity.Laps.ElementAtOrDefault(4)?.TotalDistance;
            try
            {
                //Send activity
                var sentActivity = await RequestsSingleton.Instance.SendActivity(ApplicationContext, JsonConvert.SerializeObject(_activity));
                _activity.Id = sentActivity.Id;
                _activity.SessionFitPoints = sentActivity.SessionFitPoints;
                _activity.IsSynced = true;
                _localStorageManager.SaveActivity(ApplicationContext, _activity);
            }
            catch (Exception ex)
            {
                Crashlytics.Instance.RecordException(ex);
            }
            finally
            {
                StopService();
            }
        }

        /// <summary>
        /// Computes the stop time, active duration, maximum speed, maximum heart rate and calories.
        /// The maximum values are only computed for non-empty lists, because Max throws on an empty
        /// sequence. Laps are sorted by start time before saving.
        /// </summary>
        private void PrepareActivity()
        {
            _activity.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

            CalculateSessionDuration();

            if (_activity.LocationPoints != null && _activity.LocationPoints.Any())
            {
                _activity.MaxSpeed = _activity.LocationPoints.Max(a => a.Speed);
            }

            if (_activity.HeartRates != null && _activity.HeartRates.Any())
            {
                _activity.MaxHeartRate = _activity.HeartRates.Max(a => a.HeartRate);
            }

            if (_user != null && _user.Weight != default(int))
            {
                _activity.KiloCalories = _calories.CalculateCalories(_activity, _user.Weight);
            }

            _activity.Laps = _activity.Laps.OrderBy(l => l.StartTime).ToList();
        }

        /// <summary>
        /// Turns the warmup into the race. Clearing TrainingItems makes every later "_raceMode
        /// &amp;&amp; !TrainingItems.Any()" check select the race paths. Points, heart rates, the
        /// map, the distance and the first-point flag are reset so the race track starts clean.
        /// Laps from the warmup are kept. The next "Start" resets StartTime, and races skip the
        /// countdown.
        /// </summary>
        private void TerminateRaceHeatingActivity()
        {
            TrainingItems.Clear();
            _timer.Stop();
            _isRunning = false;
            _activity.LocationPoints.Clear();
            _activity.HeartRates.Clear();
            CHANGE_RACE_LAYOUT = true;
            _intent.PutExtra("Action", "FinishedRaceWarmup");

            _mapPaths.Clear();
            _mapBounds = new Android.Gms.Maps.Model.LatLngBounds.Builder();
            SendBroadcast(_intent);
            ToggleBegin(false);
            ResetExerciseValues();
            _activity.TotalDistance = 0;
            _isFirstLocationPoint = true;
            _voiceInstructionManager.PresentRealRace();
        }

        /// <summary>
        /// Closes the lap at this moment, resets the per-exercise figures and starts the running
        /// lap used by free sessions.
        /// </summary>
        private void HandleNewLapEvent()
        {
            if (_isRunning)
            {
                NewLap();
                ResetExerciseValues();
                CurrentLap.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                _intent.PutExtra("Action", "UpdateLapList");
                SendBroadcast(_intent);
            }
        }

        /// <summary>
        /// Refused when not running, or for either test type, whether that type comes from
        /// _activity or from _activityType. The StartPause and FinishPause markers added here are
        /// what the duration calculators subtract.
        /// </summary>
        private void HandlePauseEvent()
        {
            if (_isRunning && _activity.ActivityType != ActivityType.RunningTrainingFirstTest && _activity.ActivityType != ActivityType.RunningTrainingTest
                && _activityType != ActivityType.RunningTrainingTest)
            {
                if (!_isPaused)
                {
                    _timer.Stop();
                    // Set so that the first fix during the pause is stored right away.
                    _isFirstLocationPoint = true;
                    var idleLocationPoint = new LocationPointDTO();
                    // The marker copies the last stored position. With no points yet, it keeps
                    // default coordinates.
                    if (_activity.LocationPoints.Any())
                    {
                        idleLocationPoint.Latitude = _activity.LocationPoints.Last().Latitude;
                        idleLocationPoint.Longitude = _activity.LocationPoints.Last().Longitude;
                        idleLocationPoint.LatitudeKalman = _activity.LocationPoints.Last().LatitudeKalman;
                        idleLocationPoint.LongitudeKalman = _activity.LocationPoints.Last().LongitudeKalman;
                        idleLocationPoint.Altitude = _activity.LocationPoints.Last().Altitude;
                    }
                    idleLocationPoint.LocationPointType = LocationPointType.StartPauseLocationPoint;
                    idleLocationPoint.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                    _activity.LocationPoints.Add(idleLocationPoint);
                    _intent.PutExtra("Action", "PauseUI");
                    SendBroadcast(_intent);
                    _isPaused = true;
                }
                else
                {
                    // Starts a new route segment so the drawn line does not bridge the pause.
                    _mapPaths.Add(new Android.Gms.Maps.Model.PolylineOptions()
                            .InvokeColor((int)Color.Rgb(86, 179, 218)).InvokeWidth(15));
                    _timer.Start();
                    var activeLocationPoint = new LocationPointDTO();
                    // Last() always finds an element here, because pausing added a marker.
                    activeLocationPoint.Latitude = _activity.LocationPoints.Last().Latitude;
                    activeLocationPoint.Longitude = _activity.LocationPoints.Last().Longitude;
                    activeLocationPoint.LatitudeKalman = _activity.LocationPoints.Last().LatitudeKalman;
                    activeLocationPoint.LongitudeKalman = _activity.LocationPoints.Last().LongitudeKalman;
                    activeLocationPoint.Altitude = _activity.LocationPoints.Last().Altitude;
                    activeLocationPoint.LocationPointType = LocationPointType.FinishPauseLocationPoint;
                    activeLocationPoint.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                    _activity.LocationPoints.Add(activeLocationPoint);
                    _intent.PutExtra("Action", "ResumeUI");
                    SendBroadcast(_intent);
                    _isPaused = false;
                }
                IS_ACTIVITY_PAUSED = _isPaused;
            }
        }

        /// <summary>
        /// The countdown runs only when the setting is on and the session is not a race. Otherwise
        /// timing starts at once.
        /// </summary>
        private void HandleBeginEvent()
        {
            IS_ACTIVITY_STARTED = true;
            _voiceManager.StopSpeaking();
            if (_settings.Countdown && !_raceMode)
            {
                Countdown();
            }
            else
            {
                _timer.Start();
                _activity.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                StartSession();
            }
        }

        /// <summary>
        /// While the flag is set, ticks go to HandleCountdown. StartTime is set only when the
        /// countdown ends, so the countdown does not count as session time.
        /// </summary>
        private void Countdown()
        {
            _isCountingDown = true;
            _countDownDuration = 10;
            _timer.Start();
        }

        /// <summary>
        /// Runs every second on a timer thread. One branch covers structured sessions (training,
        /// first test, race warmup), one free sessions, and one the race after its warmup.
        /// </summary>
        private void OnTimeEvent(object sender, ElapsedEventArgs e)
        {
            bool skippedSecond = false;
            if (_isCountingDown)
            {
                HandleCountdown();
                return;
            }
            if (_isTraining || _activityType == ActivityType.RunningTrainingFirstTest ||
                (_raceMode && TrainingItems.Any()))
            {
                DateTime currentDate = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                if (!_gpsLost && _activity.LocationPoints.Any())
                {
                    // If the last stored point is more than 30 seconds old, the warning is spoken
                    // once. Indoor sessions store no points, so this check never triggers for
                    // them.
                    if (currentDate.Subtract(_activity.LocationPoints.Last().Time).TotalSeconds > 30)
                    {
                        _gpsLost = true;
                        _voiceManager.SpeakForCountdown(_resourceManager.GetString("app-lostGPS", _cultureInfo));//GPS lost for too long. Please start your activity again."
                        LocationFound(1000);
                    }
                }

                CalculateSessionDuration();
                CalculateCurrentExerciseRemainingTime();
                // For example, a length of 0:05:01 and a remaining time of 0:04:55 give 6 seconds
                // into the exercise, which sets the flag again.
                if ((_currentExerciseLength - _time).Seconds >= 5)
                {
                    _canSwitchExercise = true;
                }
                //Allows for some deviation between 2 consects entries
                if (_lastOnTimeSecond == (int)_time.TotalSeconds)
                    return;
                else if ((_lastOnTimeSecond - (int)_time.TotalSeconds) > 1)
                    skippedSecond = true;
                // Ticks whose whole-second remaining time equals the last handled one returned
                // above. A drop of more than one, for example from 30 to 28, set skippedSecond for
                // the voice handler.
                _lastOnTimeSecond = (int)_time.TotalSeconds;
                // The training check comes first, then the race warmup. The remaining case
                // admitted above is the first test.
                if (_isTraining)
                {
                    HandleTrainingTimer(skippedSecond);
                }
                else if (_raceMode)
                {
                    HandleRaceHeatingTimer();
                }
                else
                {
                    HandleFirstTestTimer();
                }
                // The UI and notification refresh after the handler, which may already have
                // switched to the next exercise.
                UpdateUI();
                UpdateNotification(false);
            }
            else if (_isFreeSession)
            {
                DateTime currentDate = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                if (!_gpsLost && _activity.LocationPoints.Any())
                {
                    if (currentDate.Subtract(_activity.LocationPoints.Last().Time).TotalSeconds > 30)
                    {
                        _gpsLost = true;
                        _voiceManager.SpeakForCountdown(_resourceManager.GetString("app-lostGPS", _cultureInfo));//GPS lost for too long. Please start your activity again."
                        LocationFound(1000);
                    }
                }

                CalculateSessionDuration();
                // In free sessions _time is the elapsed active time, and the Duration broadcast
                // carries its total seconds.
                _time = _activity.TotalDuration;
                _intent.PutExtra("Action", "Duration");
                _intent.PutExtra("duration", _activity.TotalDuration.TotalSeconds);
                SendBroadcast(_intent);
                HandleFreeSessionTimer();
                // Only free sessions maintain CurrentLap.
                UpdateCurrentLap();
                UpdateUI();
                UpdateNotification(false);
            }
            else if (_raceMode && !TrainingItems.Any())
            {
                DateTime currentDate = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                if (!_gpsLost && _activity.LocationPoints.Any())
                {
                    if (currentDate.Subtract(_activity.LocationPoints.Last().Time).TotalSeconds > 30)
                    {
                        _gpsLost = true;
                        _voiceManager.SpeakForCountdown(_resourceManager.GetString("app-lostGPS", _cultureInfo));//GPS lost for too long. Please start your activity again."
                        LocationFound(1000);
                    }
                }

                CalculateSessionDuration();
                // Same timing as the free branch but with race voice instructions and no running
                // lap.
                _time = _activity.TotalDuration;
                _intent.PutExtra("Action", "Duration");
                _intent.PutExtra("duration", _activity.TotalDuration.TotalSeconds);
                SendBroadcast(_intent);
                HandleRealRaceTimer();
                UpdateUI();
                UpdateNotification(false);
            }
        }

        private void HandleCountdown()
        {
            // Starting at 10, the ticks show 9 down to 0. The numbers 9 to 1 are spoken, and the
            // tenth tick sets StartTime and starts the session.
            _countDownDuration--;
            _intent.PutExtra("Action", "Countdown");
            _intent.PutExtra("countdown", _countDownDuration);
            SendBroadcast(_intent);
            if (_countDownDuration > 0)
            {
                _voiceInstructionManager.Countdown(_countDownDuration);
            }
            if (_countDownDuration <= 0)
            {
                _activity.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                if (_activityType == ActivityType.RunningTrainingFirstTest)
                {
                    _voiceInstructionManager.StartingTest();
                }
                else
                {
                    _voiceManager.Speak("");
                }
                StartSession();
                // Cleared only after StartSession, so the next tick already takes the session
                // branches.
                _isCountingDown = false;
            }
        }

        private void HandleRealRaceTimer()
        {
            _voiceInstructionManager.HandleRealRaceVoiceInstructions(_time, _user.FirstName);
        }

        private void HandleRaceHeatingTimer()
        {
            _voiceInstructionManager.HandleRaceHeatingInstructions(_time);
            // The warmup exercise ends when its remaining time reaches zero or below.
            if ((int)_time.TotalSeconds <= 0)
            {
                _canSwitchExercise = false;
                HandleRaceHeatingExerciseEnd();
            }
        }

        private void HandleFreeSessionTimer()
        {
            _voiceInstructionManager.HandleFreeSessionInstructions(_time);
            // Indoor sessions have no fixes, so a heart-rate sample is taken on every even second
            // of elapsed time while the belt is available.
            if (_fieldType == FieldType.Indoor)//New heartrate for free and test seances
            {
                if ((int)_time.TotalSeconds % 2 == 0 && _isHeartrateAvailable)
                {
                    ActivityInProgressStorageManager.InsertHeartrate(_user.Email, _currentHeartrate);
                    _activity.HeartRates.Add(_currentHeartrate);
                    UpdateAverageHeartrate();
                    UpdateUI();
                }
            }
        }

        private void HandleTrainingTimer(bool skippedSecond)
        {
            _voiceInstructionManager.HandleTrainingTime(_time, skippedSecond, _user.FirstName);
            // The exercise ends when its remaining time reaches zero or below. The indoor sampling
            // below then still runs in the same tick.
            if ((int)_time.TotalSeconds <= 0)
            {
                _canSwitchExercise = false;
                HandleExerciseEnd();
            }
            if (_fieldType == FieldType.Indoor)//New heartrate for free and test seances
            {
                if ((int)_time.TotalSeconds % 2 == 0 && _isHeartrateAvailable)
                {
                    ActivityInProgressStorageManager.InsertHeartrate(_user.Email, _currentHeartrate);
                    _activity.HeartRates.Add(_currentHeartrate);
                    UpdateAverageHeartrate();
                    UpdateUI();
                }
            }
        }

        private void HandleFirstTestTimer()
        {
            _voiceInstructionManager.HandleFirstTestInstructions(_time);
            // The test step ends when its remaining time reaches zero or below.
            if ((int)_time.TotalSeconds <= 0)
            {
                _canSwitchExercise = false;
                Console.WriteLine("HandleFirstTestExerciseEnd");
                HandleFirstTestExerciseEnd(); 
            }
        }

        private void HandleFirstTestExerciseEnd()
        {
            // Drops the finished step and closes its lap. When the next step is a regeneration,
            // the last item's SpeedMax is set from the lap's distance. For example, 2.4 gives 2.4
            // times 10 times 57 divided by 100, which is 13.68.
            if (TrainingItems.Any())
            {
                TrainingItems.RemoveAt(0);
                NewLap();
                if (TrainingItems.Any() && TrainingItems.FirstOrDefault().TrainingItemType == ExerciseType.RunningRegeneration)
                {
                    double distance = (_activity.Laps.Last().TotalDistance * 10);
                    TrainingItems.Last().SpeedMax = (distance * 57) / 100;
                }
            }
            Console.WriteLine(TrainingItems.Any());
            // An empty list finishes the test. Otherwise the next step starts.
            if (!TrainingItems.Any())
            {
                TerminateActivity();
            }
            else
            {
                SwitchExercice();
            }
        }

        private void HandleRaceHeatingExerciseEnd()
        {
            // Same consumption as HandleFirstTestExerciseEnd. When the list empties, the warmup
            // ends and the race layout follows.
            if (TrainingItems.Any())
            {
                TrainingItems.RemoveAt(0);
                NewLap();
            }
            if (!TrainingItems.Any())
            {
                TerminateRaceHeatingActivity();
            }
            else
            {
                SwitchRaceHeatingExercice();
            }
        }

        /// <summary>
        /// Drops the finished item and closes its lap. _fractionned is turned on once, when the
        /// next item is marked IsVMA, and stays on. An empty list finishes the activity, otherwise
        /// the next item starts.
        /// </summary>
        public void HandleExerciseEnd()
        {
            if (TrainingItems.Any())
            {
                TrainingItems.RemoveAt(0);
                NewLap();
                if (!_voiceInstructionManager._fractionned)
                {
                    if (TrainingItems.Any() && TrainingItems.FirstOrDefault().IsVMA)
                        _voiceInstructionManager._fractionned = true;
                }
            }
            if (!TrainingItems.Any())
            {
                TerminateActivity();
            }
            else
            {
                SwitchExercice();
                if (_activityType != ActivityType.RunningTrainingTest)
                {
                    // With one item left, the activity is saved locally as a snapshot. Training
                    // tests skip this step.
                    if (TrainingItems.Count == 1)
                        _localStorageManager.SaveActivity(ApplicationContext, _activity);
                }
            }
        }

        private void SwitchExercice()
        {
            // For example, a 3-minute item becomes 0:03:01. Only the hours, minutes and seconds
            // components are kept.
            _currentExerciseLength = TrainingItems.FirstOrDefault().Duration;
            //Add one second because the timer ends a little bit sooner
            _currentExerciseLength = new TimeSpan(_currentExerciseLength.Hours, _currentExerciseLength.Minutes, _currentExerciseLength.Seconds + 1);
            if (_isTraining)
            {
                _voiceInstructionManager.CalculateIntensityLimits();
                _voiceInstructionManager.SwitchExercise(_user.FirstName);
            }
            else if (_activityType == ActivityType.RunningTrainingFirstTest)
            {
                _voiceInstructionManager.SwitchFirstTestExercise();
                if (TrainingItems.First().TrainingItemType == ExerciseType.RunningRegeneration)
                {
                    // Plan generation starts without waiting, while the regeneration exercise
                    // continues.
                    _ = AttemptGeneratePlanAsync();
                }
            }
            ResetExerciseValues();
            UpdateTrainingItemsUI();
        }

        private void SwitchRaceHeatingExercice()
        {
            _currentExerciseLength = TrainingItems.FirstOrDefault().Duration;
            //Add one second because the timer ends a little bit sooner
            _currentExerciseLength = new TimeSpan(_currentExerciseLength.Hours, _currentExerciseLength.Minutes, _currentExerciseLength.Seconds + 1);
            // Gives the warmup's switch instructions, then resets the per-exercise figures and
            // refreshes the list the same way SwitchExercice does.
            _voiceInstructionManager.HandleRaceHeatingExerciseSwitch();
            ResetExerciseValues();
            UpdateTrainingItemsUI();
        }

        private void UpdateTrainingItemsUI()
        {
            _intent.PutExtra("Action", "TrainingListUpdate");
            SendBroadcast(_intent);
        }

        private void ToggleBegin(bool hide)
        {
            _intent.PutExtra("Action", "CanStart");
            // Hide true removes the start control. False shows it again, as after the warmup ends.
            _intent.PutExtra("Hide", hide);
            SendBroadcast(_intent);
        }

        private void UpdateMapPoint()
        {
            _intent.PutExtra("Action", "UpdateMapPoint");
            // The marker uses raw coordinates, while UpdateMapRoad draws Kalman-filtered ones.
            _intent.PutExtra("updateMapPointLatitude", _lastSavedLocationPoint.Latitude);
            _intent.PutExtra("updateMapPointLongitude", _lastSavedLocationPoint.Longitude);
            SendBroadcast(_intent);
        }

        private void UpdateMapRoad()
        {
            // Every drawn point widens the bounds. A segment is created if none exists, and points
            // typed as pause points are left out of the line.
            var mapPoint = new Android.Gms.Maps.Model.LatLng(_lastSavedLocationPoint.LatitudeKalman, _lastSavedLocationPoint.LongitudeKalman);
            _mapBounds.Include(mapPoint);
            if (!_mapPaths.Any())
            {
                _mapPaths.Add(new Android.Gms.Maps.Model.PolylineOptions()
                        .InvokeColor((int)Color.Rgb(86, 179, 218)).InvokeWidth(15));
            }
            if (_lastSavedLocationPoint.LocationPointType != LocationPointType.PauseLocationPoint)
            {
                _mapPaths.Last().Add(mapPoint);
            }
            _intent.PutExtra("Action", "UpdateMapRoad");
            SendBroadcast(_intent);
        }

        private void LocationFound(double precision)
        {
            _intent.PutExtra("Action", "LocationFound");
            // Also used with precision 1000 when GPS is lost for more than 30 seconds.
            _intent.PutExtra("Precision", precision);
            SendBroadcast(_intent);
        }

        private void UpdateUI()
        {
            _intent.PutExtra("Action", "UpdateUI");
            // A null reading is sent as 0, and the pace as ticks. The extra keys must match the
            // receiver's spelling exactly.
            _intent.PutExtra("CurrentHeartrate", _currentHeartrate?.HeartRate ?? 0);
            _intent.PutExtra("CurrentExercisePace", _currentExercisePace.Ticks);
            _intent.PutExtra("CurrentExerciseAverageHeartrate", _currentExerciseAverageHeartrate);
            _intent.PutExtra("CurrentInstantSpeed", _currentInstantSpeed);
            _intent.PutExtra("CurrentExerciseDistance", _currentExerciseDistance);
            _intent.PutExtra("CurrrentExerciseAverageSpeed", _currentExerciseAverageSpeed);
            SendBroadcast(_intent);
        }

        private void LoadCoachingPlanRequirement()
        {
            // Reads the twentieth lap (index 19), so fewer laps throw into
            // AttemptGeneratePlanAsync's catch. Without a belt, the maximum is 220 minus age, or
            // 226 for any gender other than male, and the average is 10 below. For example, age 30
            // gives 190 and 180. Age is the difference of calendar years.
            CoachingPlanRequirements.TestDistance = _activity.Laps[19].TotalDistance;
            if (_isHeartrateAvailable)
            {
                CoachingPlanRequirements.TestMaximumHeartRate = _activity.Laps[19].MaxHeartRate;
                CoachingPlanRequirements.TestAverageHeartRate = _activity.Laps[19].AverageHeartRate;
            }
            else
            {
                if (_user.Gender == Gender.Male)
                {
                    CoachingPlanRequirements.TestMaximumHeartRate = 220 - (DateTime.Now.Year - _user.Birthday.Year);
                }
                else
                {
                    CoachingPlanRequirements.TestMaximumHeartRate = 226 - (DateTime.Now.Year - _user.Birthday.Year);
                }
                CoachingPlanRequirements.TestAverageHeartRate = CoachingPlanRequirements.TestMaximumHeartRate - 10;
            }
        }

        private void CalculateCurrentExerciseRemainingTime()
        {
            // Measures active time since the last lap's stop time, or since StartTime before the
            // first lap, with paired pause markers subtracted. For example, with length 0:05:01, a
            // lap closed 120 seconds ago and one 20-second pause, 100 seconds are active and
            // 0:03:21 remains.
            var pausesDuration = TimeSpan.Zero;
            List<LocationPointDTO> locationsInLap = null;
            if (!_activity.Laps.Any())
            {
                pausesDuration = DateTime.Now.Subtract(_activity.StartTime);
                locationsInLap = _activity.LocationPoints.Where(l => l.LocationPointType == LocationPointType.StartPauseLocationPoint || l.LocationPointType == LocationPointType.FinishPauseLocationPoint).ToList();
            }
            else
            {
                pausesDuration = DateTime.Now.Subtract(_activity.Laps.LastOrDefault().StopTime);
                locationsInLap = _activity.LocationPoints.Where(l => l.Time >= _activity.Laps.LastOrDefault().StopTime
                                                      && l.Time <= DateTime.Now && (l.LocationPointType == LocationPointType.StartPauseLocationPoint || l.LocationPointType == LocationPointType.FinishPauseLocationPoint)).ToList();
            }
            var calculatedPauseTime = TimeSpan.Zero;
            if (locationsInLap != null)
            {
                foreach (var loc in locationsInLap.Where(p => p.LocationPointType == LocationPointType.StartPauseLocationPoint))
                {
                    // Each pause start is paired with the first finish marker at or after it. A
                    // pause that is still open has no finish and is not subtracted.
                    var secondLocationPoint = locationsInLap.FirstOrDefault(l => l.Time >= loc.Time && l.LocationPointType == LocationPointType.FinishPauseLocationPoint);
                    if (secondLocationPoint != null)
                    {
                        calculatedPauseTime = calculatedPauseTime.Add(secondLocationPoint.Time.Subtract(loc.Time));
                    }
                }
            }
            pausesDuration = pausesDuration.Subtract(calculatedPauseTime);
            var remainingTime = _currentExerciseLength.Subtract(pausesDuration);
            // Days and fractional seconds are dropped from _time, while the Duration broadcast
            // keeps the untruncated seconds.
            remainingTime = new TimeSpan(remainingTime.Hours, remainingTime.Minutes, remainingTime.Seconds);
            _time = remainingTime;
            _intent.PutExtra("Action", "Duration");
            _intent.PutExtra("duration", _currentExerciseLength.Subtract(pausesDuration).TotalSeconds);
            SendBroadcast(_intent);
        }

        private void UpdateAveragePace()
        {
            try
            {
                // Pace is minutes per kilometre, for example 25 minutes over 5 km gives 5.
                // Infinite or NaN results from zero distance leave the old value in place.
                var pace = _activity.TotalDuration.TotalMinutes / _activity.TotalDistance;
                if (!double.IsInfinity(pace) && !double.IsNaN(pace))
                    _activity.Pace = TimeSpan.FromMinutes(pace);
                TimeSpan lapDuration;
                if (_activity.Laps.Any())
                {
                    lapDuration = CalculateLapDuration(_activity.Laps.LastOrDefault().StopTime);
                }
                else
                {
                    lapDuration = CalculateLapDuration(_activity.StartTime);
                }
                // Lap pace uses the active time since the last lap boundary over the current
                // exercise distance.
                pace = lapDuration.TotalMinutes / _currentExerciseDistance;
                if (!double.IsInfinity(pace) && !double.IsNaN(pace))
                    _currentExercisePace = TimeSpan.FromMinutes(pace);
            }
            catch
            { }
        }

        private void ResetExerciseValues()
        {
            // Pace and instant speed are not reset; the next location update recomputes them.
            _currentExerciseDistance = 0;
            _currentExerciseAverageSpeed = 0;
            _currentExerciseAverageHeartrate = 0;
        }

        public void NewLap()
        {
            // The lap runs from the previous lap's stop, or from StartTime for the first lap, to
            // now, with pauses subtracted. For example, 1.2 km over 6 active minutes gives 12
            // km/h. Callers reset the exercise figures afterwards.
            var lap = new LapDTO();
            lap.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
            lap.StartTime = _activity.Laps.Any() ? _activity.Laps.LastOrDefault().StopTime : _activity.StartTime;
            lap.TotalDuration = CalculateLapDuration(lap.StartTime);
            lap.TotalDistance = _currentExerciseDistance;
            lap.AverageSpeed = lap.TotalDistance / lap.TotalDuration.TotalHours;
            lap.AverageHeartRate = _lapCalculation.CalculateAverageHeartrateForLap(_activity.HeartRates, lap.StartTime, lap.StopTime);
            lap.MaxSpeed = _lapCalculation.CalculateMaxSpeedForLap(_activity.LocationPoints, lap.StartTime, lap.StopTime);
            lap.MaxHeartRate = _lapCalculation.CalculateMaxHeartrateForLap(_activity.HeartRates, lap.StartTime, lap.StopTime);
            lap.Pace = _lapCalculation.CalculatePaceForLap(lap.TotalDistance, lap.TotalDuration);
            ActivityInProgressStorageManager.InsertLap(_user.Email, lap);
            _activity.Laps.Add(lap);
        }

        private void UpdateAverageHeartrate()
        {
            try
            {
                // The overall average and the current exercise's average, taken from samples since
                // the last lap boundary. Average throws on an empty set, and the catch then leaves
                // the old values.
                _activity.AverageHeartRate = _activity.HeartRates.Average(h => h.HeartRate);
                if (_activity.Laps.Any())
                {
                    _currentExerciseAverageHeartrate = _activity.HeartRates.Where(h => h.Time >= _activity.Laps.LastOrDefault().StopTime).Average(h => h.HeartRate);
                }
                else
                {
                    _currentExerciseAverageHeartrate = _activity.HeartRates.Where(h => h.Time >= _activity.StartTime).Average(h => h.HeartRate);
                }
            }
            catch (Exception)
            { }
        }

        private void UpdateTotalDistance()
        {
            try
            {
                // Adds the Kalman distance between the last two stored points to both totals. With
                // fewer than two points the index is out of range, and the catch leaves the totals
                // unchanged.
                var distanceInKm = DistanceCalculation.Distance(_activity.LocationPoints[_activity.LocationPoints.Count - 2].LatitudeKalman, _activity.LocationPoints[_activity.LocationPoints.Count - 2].LongitudeKalman, _activity.LocationPoints.Last().LatitudeKalman, _activity.LocationPoints.Last().LongitudeKalman, 'K');
                // A NaN distance, for example between identical coordinates, counts as zero.
                if (Double.IsNaN(distanceInKm))
                    distanceInKm = 0;
                _activity.TotalDistance += distanceInKm;
                _currentExerciseDistance += distanceInKm;

                // Kilometre announcements follow the session kind. The race warmup gets none.
                if (_isFreeSession)
                {
                    _voiceInstructionManager.UpdateLastKmFeedbackFreeSession();
                }
                else if (_isTraining)
                {
                    _voiceInstructionManager.UpdateLastKmFeedback();
                }
                else if (_raceMode && !TrainingItems.Any())
                {
                    _voiceInstructionManager.UpdateLastKmRaceFeedback();
                }
            }
            catch (Exception)
            { }
        }

        private void CalculateSessionDuration()
        {
            // For example, a start 30 minutes ago with one 5-minute pause gives a TotalDuration of
            // 25 minutes. A pause that is still open is not subtracted.
            var pausesDuration = DateTime.Now.Subtract(_activity.StartTime);
            var locationsInSession = _activity.LocationPoints.Where(l => l.LocationPointType == LocationPointType.StartPauseLocationPoint || l.LocationPointType == LocationPointType.FinishPauseLocationPoint).ToList();
            var calculatedPauseTime = TimeSpan.Zero;
            if (locationsInSession != null)
            {
                foreach (var loc in locationsInSession.Where(p => p.LocationPointType == LocationPointType.StartPauseLocationPoint))
                {
                    var secondLocationPoint = locationsInSession.FirstOrDefault(l => l.Time >= loc.Time && l.LocationPointType == LocationPointType.FinishPauseLocationPoint);
                    if (secondLocationPoint != null)
                    {
                        calculatedPauseTime = calculatedPauseTime.Add(secondLocationPoint.Time.Subtract(loc.Time));
                    }
                }
            }
            pausesDuration = pausesDuration.Subtract(calculatedPauseTime);
            _activity.TotalDuration = pausesDuration;
        }

        private TimeSpan CalculateLapDuration(DateTime startTime)
        {
            // Same pause subtraction as CalculateSessionDuration, but only for markers between
            // startTime and now.
            var pausesDuration = DateTime.Now.Subtract(startTime);
            var locationsInLap = _activity.LocationPoints.Where(l => l.Time >= startTime
                                              && l.Time <= DateTime.Now && (l.LocationPointType == LocationPointType.StartPauseLocationPoint || l.LocationPointType == LocationPointType.FinishPauseLocationPoint)).ToList();
            var calculatedPauseTime = TimeSpan.Zero;
            if (locationsInLap != null)
            {
                foreach (var loc in locationsInLap.Where(p => p.LocationPointType == LocationPointType.StartPauseLocationPoint))
                {
                    var secondLocationPoint = locationsInLap.FirstOrDefault(l => l.Time >= loc.Time && l.LocationPointType == LocationPointType.FinishPauseLocationPoint);
                    if (secondLocationPoint != null)
                    {
                        calculatedPauseTime = calculatedPauseTime.Add(secondLocationPoint.Time.Subtract(loc.Time));
                    }
                }
            }
            pausesDuration = pausesDuration.Subtract(calculatedPauseTime);
            Console.WriteLine(pausesDuration.Seconds);
            return pausesDuration;
        }

        private void UpdateAverageSpeed()
        {
            try
            {
                // Speeds are only recomputed from 0.01 km on, so the first metres do not produce
                // huge values.
                if (_activity.TotalDistance >= 0.01)
                {
                    _activity.AverageSpeed = _activity.TotalDistance / _activity.TotalDuration.TotalHours;
                }
                if (_currentExerciseDistance >= 0.01)
                {
                    TimeSpan lapDuration;
                    if (_activity.Laps.Any())
                    {
                        lapDuration = CalculateLapDuration(_activity.Laps.LastOrDefault().StopTime);
                    }
                    else
                    {
                        lapDuration = CalculateLapDuration(_activity.StartTime);
                    }
                    _currentExerciseAverageSpeed = _currentExerciseDistance / lapDuration.TotalHours;
                }
            }
            catch (Exception)
            { }
        }

        public void UpdateInstantSpeed()
        {
            try
            {
                List<LocationPointDTO> locationsInLastMeasuredTime;
                double distanceInKm = 0;
                // Structured sessions shorten the window to the time spent in the current
                // exercise, so points from the previous exercise are left out. Free sessions and
                // the race always use SecondsForInstantSpeed.
                if (!_isFreeSession && (!_raceMode || TrainingItems.Any()))
                {
                    var currentExerciseDuration = _currentExerciseLength - _time;
                    if (currentExerciseDuration.TotalSeconds < _settings.SecondsForInstantSpeed)
                    {
                        locationsInLastMeasuredTime = _activity.LocationPoints.Where(a => a.Time >= DateTime.Now.AddSeconds(-(int)currentExerciseDuration.TotalSeconds)).ToList();
                    }
                    else
                    {
                        locationsInLastMeasuredTime = _activity.LocationPoints.Where(a => a.Time >= DateTime.Now.AddSeconds(-_settings.SecondsForInstantSpeed)).ToList();
                    }
                }
                else
                {
                    locationsInLastMeasuredTime = _activity.LocationPoints.Where(a => a.Time >= DateTime.Now.AddSeconds(-_settings.SecondsForInstantSpeed)).ToList();
                }
                // Sums the segment distances and divides by the time between the first and last
                // point. For example, 0.012 km over 4 seconds gives 10.8 km/h. With fewer than two
                // points the speed is 0.
                if (locationsInLastMeasuredTime.Count > 1)
                {
                    var time = locationsInLastMeasuredTime.LastOrDefault().Time.Subtract(locationsInLastMeasuredTime.FirstOrDefault().Time);
                    for (int i = 0; i < locationsInLastMeasuredTime.Count - 1; i++)
                    {
                        distanceInKm +=
                            DistanceCalculation.Distance(locationsInLastMeasuredTime[i].LatitudeKalman, locationsInLastMeasuredTime[i].LongitudeKalman, locationsInLastMeasuredTime[i + 1].LatitudeKalman, locationsInLastMeasuredTime[i + 1].LongitudeKalman,
                                 'K');
                    }
                    _currentInstantSpeed = distanceInKm / time.TotalHours;
                }
                else
                {
                    _currentInstantSpeed = 0;
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }
        }

        private void UpdateCurrentLap()
        {
            // The running lap shows the active time since its start and the current exercise
            // distance and pace.
            CurrentLap.TotalDuration = CalculateLapDuration(CurrentLap.StartTime);
            CurrentLap.TotalDistance = _currentExerciseDistance;
            CurrentLap.Pace = _currentExercisePace;
        }

        /*
         * 
         * Belt
         * 
         */
        public async Task InitializeBluetoothBelt()
        {
            // Only a belt that is already connected is used; nothing is scanned or connected here.
            // The search task is not awaited.
            Crashlytics.Instance.Log("OnInitializeBTTraining");
            _adapter = CrossBluetoothLE.Current.Adapter;
            if (_adapter.ConnectedDevices.Any())
            {
                _ = SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
        }

        /// <summary>
        /// Looks up the heart-rate service and characteristic by their fixed ids, subscribes and
        /// starts notifications. Any failure is swallowed and leaves the session without heart
        /// rate.
        /// </summary>
        private async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
                var hrService = await device.GetServiceAsync(Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb"));
                var batteryService = await device.GetServiceAsync(Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb"));
                _hrChar = await hrService.GetCharacteristicAsync(Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb"));
                _hrChar.ValueUpdated += _hrChar_ValueUpdated;
                await _hrChar.StartUpdatesAsync();
                BugfenderService.LogDebug("Location", "HR connected");
            }
            catch
            { }
        }

        /// <summary>
        /// Only the second byte is taken as the reading and passed on as text. Any value clears the
        /// three reconnect flags, so a later gap can escalate again.
        /// </summary>
        private void _hrChar_ValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            byte[] data = _hrChar.Value;
            if (data != null && data.Length > 0)
            {
                var formatted = new Java.Lang.StringBuilder(data.Length);
                formatted.Append(string.Format("{0} ", data[1]));
                UpdateHeartrateData(formatted.ToString());
                _isAttemptingToReconnect = false;
                _isAttemptingToReconnect2 = false;
                _isAttemptingToReconnect3 = false;
            }
        }

        public void UpdateHeartrateData(string heartrate)
        {
            try
            {
                // Text that does not parse throws, and the catch drops the reading.
                int value = System.Convert.ToInt32(heartrate);
                var hr = new HeartRateDTO();
                hr.HeartRate = value;
                hr.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                // A zero reading neither marks the belt as available nor replaces the last valid
                // reading, so the UI and stored samples keep the previous value.
                if (hr.HeartRate != 0)
                {
                    _currentHeartrate = hr;
                    _isHeartrateAvailable = true;
                    _intent.PutExtra("Action", "UpdateHRUI");
                    _intent.PutExtra("HR", hr.HeartRate);
                    SendBroadcast(_intent);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The old handler is removed before searching again, because the search subscribes on
        /// whichever characteristic it finds. The device id comes from the last stored belt address
        /// parsed as a Guid.
        /// </summary>
        private async Task AttemptReconnectBelt()
        {
            try
            {
                _hrChar.ValueUpdated -= _hrChar_ValueUpdated;
                var lastMac = _localStorageManager.ReadLastBeltAdress(this);
                await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(lastMac));
                await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
            catch
            { }
        }

        /// <summary>
        /// Runs at each stored outdoor point while the belt is available. The age of the last
        /// reading escalates in steps: after 10 seconds a silent reconnect, after 20 a
        /// lost-heart-rate instruction, after 40 a spoken message, each once, then after 80 seconds
        /// the heart rate is dropped.
        /// </summary>
        private void CheckIfReconnectBelt()
        {
            if (!_isAttemptingToReconnect)
            {
                if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 10)
                {
                    _isAttemptingToReconnect = true;
                    _ = AttemptReconnectBelt();
                }
            }
            if (!_isAttemptingToReconnect2)
            {
                if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 20)
                {
                    _isAttemptingToReconnect2 = true;
                    _voiceInstructionManager.HrLost();
                    _ = AttemptReconnectBelt();
                }
            }
            if (!_isAttemptingToReconnect3)
            {
                if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 40)
                {
                    _isAttemptingToReconnect3 = true;
                    _voiceManager.SpeakForCountdown(_resourceManager.GetString("app-speak-hrLost", _cultureInfo));
                    _ = AttemptReconnectBelt();
                }
            }
            if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 80)
            {
                // Heart rate is treated as gone: sampling stops, stored samples and the average
                // are cleared, and only a new nonzero reading turns it back on.
                _isHeartrateAvailable = false;
                ActivityInProgressStorageManager.DeleteAllHR(_user.Email);
                _activity.AverageHeartRate = 0;
                _currentHeartrate = null;
            }
        }

    }
}
