/*
 * Runs a timed outdoor fitness test as an Android foreground service. It works through a queue of
 * exercise items, tracks GPS and an optional Bluetooth heart-rate belt, speaks cues, and reports
 * progress to the screen through broadcasts. Activities drive it with start-command actions and
 * shared static fields, and it answers with "UIUpdate" broadcasts whose "Action" extra names the
 * kind of update. Location fixes arrive in OnLocationChanged and belt readings in
 * _hrChar_ValueUpdated. A one-second timer in OnTimeEvent counts down the head item, speaks
 * announcements and, when time runs out, removes that item and starts the next one through
 * SwitchExercice and StartTracking. Points and heart rates from the Test item are kept apart to
 * build the activity record, which is sent to the server when the Regen item starts; an empty
 * queue or an abort opens a summary or home screen and stops the service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Speech.Tts;
using Android.Support.V4.App;
using AnswersKit;
using LanneTra.BLL;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Java.Util;
using Newtonsoft.Json;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;

namespace LanneTra.Droid
{
    /// <summary>
    /// Started, never bound: OnBind returns null, so callers reach it only through OnStartCommand
    /// actions, the "UIUpdate" broadcasts and the public static fields below.
    /// </summary>
    [Service]
    public class StressTestService : Service, ILocationListener, TextToSpeech.IOnInitListener
    {
        /// <summary>
        /// Text-to-speech engine for every spoken cue; it is usable only after OnInit reports
        /// success, and OnDestroy stops and shuts it down.
        /// </summary>
        private TextToSpeech _speaker;
        /// <summary>
        /// Used by Speak and SpeakCounterDown to request transient, ducking audio focus, and by
        /// AbandonAudioFocus to release it when an utterance is done.
        /// </summary>
        private AudioManager _am;
        
        private LocalStorageManager _localStorageManager;
        private IApiRequests _request;

        private UserDTO _user;
        private SettingsApp _settings;
        private CaloriesRunCalculation _calories;
        /// <summary>
        /// Activity record for the Test item: StartTime is rewritten by every StartTracking, and
        /// InitializeOutdoorActivity fills in the rest once the Test item's time is up.
        /// </summary>
        private ActivityDTO _outdoorActivity;

        /// <summary>
        /// Never assigned in this class, so it must be set before "Start" arrives;
        /// LoadCoachingPlanRequirement fills in its test results, and it is also handed to the
        /// summary screen.
        /// </summary>
        public static CoachingPlanRequirementsDTO _requirements;
        /// <summary>
        /// Queue of exercise items where element 0 is always the running item; each finished item
        /// is removed, and the list is shared with FirstStressTestActivity by reference. It must be
        /// non-empty before tracking starts, because StartTracking reads the head item's Duration.
        /// </summary>
        public static List<StressTestExerciseItemDTO> _stressTestItems;

        /// <summary>
        /// One Intent object reused for every broadcast. Extras build up on it across calls, so
        /// each broadcast also carries the extras of earlier ones, and receivers must branch on
        /// "Action".
        /// </summary>
        private Intent _intent;

        private IAdapter _adapter;
        /// <summary>
        /// Heart-rate characteristic. Its ValueUpdated event feeds the belt readings, and
        /// AttemptReconnectBelt unhooks it before searching again.
        /// </summary>
        private ICharacteristic _hrChar;
        private ICharacteristic _batChar;

        /// <summary>
        /// Static flags read across the app. TerminateActivity, AbortActivity and "LeaveTracking"
        /// clear them when the test ends.
        /// </summary>
        public static bool IS_SERVICE_RUNNING;
        public static bool IS_ACTIVITY_STARTED;
        public static bool IS_LOCATION_FOUND;
        /// <summary>
        /// Set by the "Abort" action (the notification's Stop button) before the test screen is
        /// reopened; cleared in TerminateActivity.
        /// </summary>
        public static bool WANTS_TO_ABORT;

        /// <summary>
        /// True until the first accepted fix of the current item has been stored.
        /// ResetTrackingValues sets it again, so distance and pace are never measured across an
        /// item boundary.
        /// </summary>
        private bool _isFirstLocationPoint;
        /// <summary>
        /// Set by any fix within _locationAccuracy. It is polled by WaitingForLocation, and cleared
        /// on a poor fix while not running or when tracking restarts.
        /// </summary>
        private bool _isLocationFound;
        private bool _isAlertDialogShown;
        private bool _isHeartrateAvailable;
        /// <summary>
        /// _isPreloading is true while the pre-start countdown runs in OnTimeEvent; _isPreloaded
        /// records that it has finished.
        /// </summary>
        private bool _isPreloaded;
        private bool _isPreloading;
        /// <summary>
        /// True from StartTracking until the test is terminated or aborted. Only while it is set
        /// does OnLocationChanged store points and compute metrics.
        /// </summary>
        private bool _isRunning;
        private bool _isLocked;
        /// <summary>
        /// Latch that makes the "GPS lost" broadcast and voice cue fire only once until an accurate
        /// fix arrives while running.
        /// </summary>
        private bool _isGPSSignalLost;
        /// <summary>
        /// Each upcoming-exercise announcement is made at most once for the whole life of the
        /// service, because nothing resets these flags.
        /// </summary>
        private bool _announcedHeels;
        private bool _sprintAnnounced;
        /// <summary>
        /// Set only after the plan request succeeds; TerminateActivity then adds the "generated"
        /// extra to the summary intent.
        /// </summary>
        private bool _generated;
        /// <summary>
        /// Three escalation stages for a stale belt reading (older than 10, 20 and 40 seconds).
        /// Each triggers one reconnect attempt, and all three clear again when the belt sends a
        /// value.
        /// </summary>
        private bool _isAttemptingToReconnect;
        private bool _isAttemptingToReconnect2;
        private bool _isAttemptingToReconnect3;

        /// <summary>
        /// Wall-clock start of the current item; OnTimeEvent subtracts the time since this moment
        /// from _currentTotalDuration.
        /// </summary>
        private DateTime _stopTimeOfLastExercise;
        /// <summary>
        /// Length of the current item, taken from the head item by ResetTrackingValues.
        /// </summary>
        private TimeSpan _currentTotalDuration;

        /// <summary>
        /// _locationPoints and _heartrates cover every item, while the _test lists collect only
        /// samples taken while the head item is of type Test; the activity record uses the latter.
        /// </summary>
        private List<LocationPointDTO> _locationPoints;
        private List<LocationPointDTO> _testLocationPoints;
        private List<HeartRateDTO> _heartrates;
        private List<HeartRateDTO> _testHeartrates;

        /// <summary>
        /// Last accepted fix of any kind, used by UpdateInstantSpeed as the earlier end of the
        /// segment when the fix has no speed.
        /// </summary>
        private Location _previousGeneralLocation;
        /// <summary>
        /// Latest non-zero belt reading; it is set to null when the belt has been silent for more
        /// than 80 seconds.
        /// </summary>
        private HeartRateDTO _currentHeartrate;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        /// <summary>
        /// The two most recent stored fixes. Total distance and per-km pace are measured between
        /// them.
        /// </summary>
        private Location _previousLocation;
        private Location _lastLocation;
        private LocationManager _locationManager;
        private LocationPointDTO _lastLocationPoint;
        private System.Timers.Timer _timer;
        /// <summary>
        /// Time of the last fix within the accuracy limit; both the timer and OnLocationChanged
        /// compare it against a 20-second limit.
        /// </summary>
        private DateTime _lastGPSUpdateTime;

        /// <summary>
        /// Remaining time of the current item, truncated to whole seconds; every voice checkpoint
        /// compares against it.
        /// </summary>
        private TimeSpan _duration;
        private TimeSpan _instantPace;
        private TimeSpan _pacePerKm;
        private TimeSpan _averagePace;

        private DateTime _testStartTime;
        private DateTime _regenStartTime;
        private DateTime _stopTimeOfLastKm;

        /// <summary>
        /// Never assigned, so it holds default(DateTime). UpdatePacePerKm uses it to mean that no
        /// kilometre has been completed yet.
        /// </summary>
        private DateTime _zeroDateTime;
        /// <summary>
        /// -500 marks that no altitude has been seen yet; the first call to UpdateElevationGain or
        /// UpdateElevationLoss replaces it with the current altitude.
        /// </summary>
        private double _lastAltitude = -500;
        private double _lastNegativeAltitude = -500;

        /// <summary>
        /// Speed samples in metres per second, for the whole life of the service;
        /// UpdateInstantSpeed averages the last seven.
        /// </summary>
        private List<double> _instantSpeeds;
        private double _totalDistance;
        private double _averageSpeed;
        private double _totalSpeed;
        private double _lastSpeed;
        private double _meterForPace;
        private double _totalDistanceForPacePerKm;
        private double _elevationGain;
        private double _elevationLoss;

        private int _countDownDuration;
        /// <summary>
        /// Largest accepted fix accuracy in metres; OnCreate sets it to 80.
        /// </summary>
        private int _locationAccuracy;
        private int _averageHeartrate;
        private int _durationInSeconds;
        private int _totalHeartrate;
        /// <summary>
        /// Remaining-seconds value of the last timer tick that was handled, so two ticks in the
        /// same second do the work only once.
        /// </summary>
        private int _lastOnTimeSecond;

        /// <summary>
        /// Sets up culture, storage, settings, speech, timer, belt and GPS. Tracking does not start
        /// here: the timer is only configured, and the location updates so far serve only to find
        /// an accurate fix before "Start".
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureManager = new CultureInfoManager();
            // The thread culture is passed through CultureInfoManager. The result picks both the
            // resource strings and the speech language.
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _request = new JsonApiRequests();

            _user = _localStorageManager.ReadUserProfile(this);
            _settings = SettingsSingleton.GetInstance(this.ApplicationContext).GetSettings();
            _calories = new CaloriesRunCalculation();
            // Passing this as the listener means OnInit runs once the engine is ready, and that is
            // where the welcome message is spoken.
            _speaker = new TextToSpeech(this, this);
            _am = (AudioManager)ApplicationContext.GetSystemService(AudioService);
            _outdoorActivity = new ActivityDTO();

            _instantSpeeds = new List<double>();
            _locationPoints = new List<LocationPointDTO>();
            _heartrates = new List<HeartRateDTO>();
            _testLocationPoints = new List<LocationPointDTO>();
            _testHeartrates = new List<HeartRateDTO>();

            // Every broadcast from the service uses this action name; only the "Action" extra
            // tells the updates apart.
            _intent = new Intent("UIUpdate");

            _isFirstLocationPoint = true;
            _locationAccuracy = 80;

            _locationManager = GetSystemService(LocationService) as LocationManager;
            _timer = new System.Timers.Timer();
            // The timer is not started here; StartRun starts it for the countdown and
            // StartTracking for each item. Elapsed fires on a thread-pool thread.
            _timer.Elapsed += OnTimeEvent;
            _timer.Interval = 1000;

            // Not awaited, so the belt search runs alongside the rest of OnCreate.
            InitializeBluetoothBelt();

            // Starting the GPS clock now means the 20-second loss check measures from service
            // creation until the first accurate fix.
            _lastGPSUpdateTime = DateTime.Now;
            // Asks for a GPS fix every second with no minimum movement. The same listener serves
            // both waiting for a first fix and tracking.
            _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);
        }

        /// <summary>
        /// Returning null means no client can bind to this service.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Polls every 500 ms until OnLocationChanged marks a fix as accurate, then tells the
        /// screen that the test may start. OnStartCommand and OnLocationChanged call it without
        /// awaiting, so more than one loop can be polling at the same time.
        /// </summary>
        private async Task WaitingForLocation()
        {
            //Wait until OnLocationChanged reports an accurate location
            while (!_isLocationFound)
            {
                await Task.Delay(500);
            }

            CrashlyticsKit.Crashlytics.Instance.Log("OnLocationFoundFirstStressTest");

            IS_LOCATION_FOUND = true;

            // The screen receives Action "CanStart" with CanStart set to true.
            _intent.PutExtra("Action", "CanStart");
            _intent.PutExtra("CanStart", true);
            SendBroadcast(_intent);
        }

        /// <summary>
        /// Fills the activity record from the Test item's samples and from the running totals. It
        /// is called at the end of the Test item, before that item leaves the queue, so the
        /// per-item totals still describe that item.
        /// </summary>
        private void InitializeOutdoorActivity()
        {
            CrashlyticsKit.Crashlytics.Instance.Log("OnInitializeActivityFirstStressTest");

            _outdoorActivity.FieldType = FieldType.Outdoor;
            // StopTime and StartTime are both local times of Unspecified kind, so TotalDuration is
            // plain wall-clock time since the item started.
            _outdoorActivity.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
            _outdoorActivity.ActivityType = ActivityType.RunningTrainingFirstTest;
            _outdoorActivity.LocationPoints = _testLocationPoints;
            _outdoorActivity.HeartRates = _testHeartrates;
            // StartTime was set by the StartTracking that began the Test item. For example, an
            // item started 6 minutes ago gives a TotalDuration of 6 minutes.
            _outdoorActivity.TotalDuration = _outdoorActivity.StopTime.Subtract(_outdoorActivity.StartTime);
            _outdoorActivity.TotalDistance = _totalDistance;
            _outdoorActivity.AverageSpeed = _averageSpeed;
            _outdoorActivity.AppVersion = $"Android - {PackageManager.GetPackageInfo(PackageName, 0).VersionName}";
            _outdoorActivity.AverageHeartRate = _averageHeartrate;

            // Maximum speed and calories are computed only when at least one Test point exists,
            // and calories only when the user has a non-zero weight; otherwise those properties
            // keep their earlier values.
            if (_testLocationPoints != null && _testLocationPoints.Any())
            {
                // Point speeds are already in km/h because ConvertLocationToLocationDTO multiplied
                // them by 3.6.
                _outdoorActivity.MaxSpeed = (from r in _testLocationPoints
                                             select r.Speed
                                            ).Max();

                if (_testHeartrates != null && _testHeartrates.Any())
                {
                    _outdoorActivity.MaxHeartRate = (from h in _testHeartrates
                                                     select h.HeartRate
                                                    ).Max();
                }

                if (_user != null && _user.Weight != 0)
                {
                    _outdoorActivity.KiloCalories = _calories.CalculateCalories(_outdoorActivity, _user.Weight);
                }
            }

            // Average pace is computed from StartTime and _totalDistance, in minutes per km.
            _outdoorActivity.Pace = CalculateAveragePace();
            _outdoorActivity.ElevationGain = _elevationGain;
            _outdoorActivity.ElevationLoss = _elevationLoss;
            _outdoorActivity.Laps = new List<LapDTO>();
            _outdoorActivity.IsSynced = false;
        }

        /// <summary>
        /// Starts the countdown for the item at the head of the queue: the clock base, the per-item
        /// totals, the activity StartTime, then the timer. ResetTrackingValues must run first,
        /// because OnTimeEvent reads _currentTotalDuration as soon as the timer ticks.
        /// </summary>
        private void StartTracking()
        {
            _stopTimeOfLastExercise = DateTime.Now;
            _isRunning = true;
            // _isLocked is only ever assigned in this class.
            _isLocked = true;
            ResetTrackingValues();
            _outdoorActivity.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
            _timer.Start();

            Answers.Instance.LogCustom("First performance test tracking started", null);
        }

        /// <summary>
        /// Runs once a second on the timer thread. While preloading it counts down to the start;
        /// otherwise it checks GPS loss, updates the remaining time and notification, speaks the
        /// checkpoints for the current item type, and moves to the next item when time runs out.
        /// </summary>
        private void OnTimeEvent(object sender, ElapsedEventArgs e)
        {
            if (_isPreloading)
            {
                // The countdown starts at 10, so the first tick speaks "9". Later ticks flush the
                // queue and speak each number, and at 0 the start phrase is spoken instead.
                _countDownDuration--;
                _intent.PutExtra("Action", "Countdown");
                _intent.PutExtra("Countdown", _countDownDuration);
                this.SendBroadcast(_intent);

                if (_countDownDuration != 0)
                {
                    SpeakCounterDown(_countDownDuration.ToString());
                }
                else
                {
                    SpeakCounterDown(_resourceManager.GetString("app-stress-speak-letsGoHeat", _cultureInfo));
                }

                // When the count reaches zero, "lets go" is queued behind the start phrase and
                // tracking begins. The return skips the tracking branch for this tick.
                if (_countDownDuration <= 0)
                {
                    _isPreloading = false;
                    _isPreloaded = true;
                    Speak(_resourceManager.GetString("app-letsGo", _cultureInfo));
                    StartTracking();

                    _intent.PutExtra("Action", "StartTracking");
                    this.SendBroadcast(_intent);
                    return;
                }
            }
            else
            {
                // No accurate fix for more than 20 seconds reports an accuracy of 101 to the
                // screen, raises "GPSLost" and speaks a warning that flushes the queue. The latch
                // keeps this from repeating until OnLocationChanged accepts a fix while running.
                if (DateTime.Now.Subtract(_lastGPSUpdateTime).TotalSeconds > 20 && !_isGPSSignalLost)
                {
                    _isGPSSignalLost = true;
                    _intent.PutExtra("Action", "UpdateSattelite");
                    _intent.PutExtra("Accuracy", 101);
                    this.SendBroadcast(_intent);

                    _intent.PutExtra("Action", "GPSLost");
                    this.SendBroadcast(_intent);

                    SpeakCounterDown(_resourceManager.GetString("app-lostGPS-wantToStop", _cultureInfo));
                }

                // Remaining time equals the item length minus the time since the item started. For
                // example, 600 s minus 12.4 s is 587.6 s.
                _duration = _currentTotalDuration.Subtract(DateTime.Now.Subtract(_stopTimeOfLastExercise));
                // Rebuilding from the hour, minute and second parts drops the fraction and the
                // days, so 587.6 s becomes 587 s and -0.4 s becomes 0.
                _duration = new TimeSpan(0, _duration.Hours, _duration.Minutes, _duration.Seconds, 0);

                int elapsedSeconds = (int)_duration.TotalSeconds;

                // The timer can tick twice within one truncated second. Skipping repeats means
                // each checkpoint is spoken, and each notification is sent, at most once per
                // second value.
                if (_lastOnTimeSecond == elapsedSeconds)
                    return;

                _lastOnTimeSecond = elapsedSeconds;

                // Replaces the foreground notification (id 103) so it shows the new remaining
                // time.
                UpdateNotification(false);

                _intent.PutExtra("Action", "Duration");
                _intent.PutExtra("duration", (int)_duration.TotalSeconds);
                this.SendBroadcast(_intent);

                // Seconds since the current item's StartTime. Because the checks below use exact
                // whole-second equality, each one can fire only on the tick that lands on that
                // second.
                Double timeTestRun = DateTime.Now.Subtract(_outdoorActivity.StartTime).TotalSeconds;

                // If the item has covered less than 10 m (0.01 km) after 15 seconds, location
                // updates are removed and requested again.
                if ((int)timeTestRun == 15 && _totalDistance < 0.01)
                {
                    _locationManager.RemoveUpdates(this);
                    _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);
                }

                // If there is still less than 10 m at 30 seconds during a Heating or Test item, a
                // warning is spoken and the whole test is aborted.
                if ((int)timeTestRun == 30 && _totalDistance < 0.01)
                {
                    if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Heating ||
                        _stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
                    {
                        SpeakCounterDown(_resourceManager.GetString("app-speak-firstStressTest-gpslost", _cultureInfo));
                        AbortActivity();
                    }
                }

                // The type of the head item picks which checkpoint set applies. Only the Heating
                // and Test sets depend on the Voice setting.
                if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Heating)
                {
                    if (_settings.Voice)
                    {
                        if (_settings.HeartrateTime > 0 && _isHeartrateAvailable)
                        {
                            // Heart rate is spoken whenever the remaining seconds are a multiple
                            // of HeartrateTime. 0 and the "off" value -1 are excluded above, which
                            // keeps the modulo from dividing by zero.
                            if ((int)_duration.TotalSeconds % _settings.HeartrateTime == 0)
                            {
                                Speak(string.Format("{0} {1}", _currentHeartrate.HeartRate, _resourceManager.GetString("app-tracking-speak-heartrate", _cultureInfo)));
                            }
                        }
                        // Checkpoints at every full minute from 9 minutes down to 1 minute left,
                        // then at 30 and 20 seconds. Where the belt is available, the current
                        // heart rate is appended as a whole number.
                        if ((int)_duration.TotalSeconds == 540)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-nineMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-nineMinutLeft", _cultureInfo));
                            }
                        }
                        if ((int)_duration.TotalSeconds == 480)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-heightMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
							{
								Speak(_resourceManager.GetString("app-stress-speak-heightMinutLeft", _cultureInfo));
							}
                        }
                        if ((int)_duration.TotalSeconds == 420)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-sevenMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
							{
								Speak(_resourceManager.GetString("app-stress-speak-sevenMinutLeft", _cultureInfo));
							}
                        }
                        if ((int)_duration.TotalSeconds == 360)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-sixMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutLeft", _cultureInfo));
                            }
                        }
                        if ((int)_duration.TotalSeconds == 300)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-fiveMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-fiveMinutLeft", _cultureInfo));
                            }
                        }
                        if ((int)_duration.TotalSeconds == 240)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-fourMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
							{
								Speak(_resourceManager.GetString("app-stress-speak-fourMinutLeft", _cultureInfo));
							}
                        }
                        if ((int)_duration.TotalSeconds == 180)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-threeMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
							else
							{
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutLeft", _cultureInfo));
							}
                        }
                        if ((int)_duration.TotalSeconds == 120)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-twoMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-twoMinutLeft", _cultureInfo));
                            }
                        }
                        if ((int)_duration.TotalSeconds == 60)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-oneMinutLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
							else
							{
								Speak(_resourceManager.GetString("app-stress-speak-oneMinutLeft", _cultureInfo));
							}
						}
                        if ((int)_duration.TotalSeconds == 30)
                        {
							if (_isHeartrateAvailable)
							{
                                Speak(string.Format("{0} {1}", _resourceManager.GetString("app-stress-speak-thirtySecondsLeftHeartrate", _cultureInfo), _currentHeartrate.HeartRate.ToString("0")));
							}
                            else
							{
								Speak(_resourceManager.GetString("app-stress-speak-thirtySecondsLeft", _cultureInfo));
							}
						}
                        if ((int)_duration.TotalSeconds == 20)
                        {
                            Speak(_resourceManager.GetString("app-stress-speak-twentySecondsLeft", _cultureInfo));
                        }
                    }
                }
                else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
                {
                    if (_settings.Voice)
                    {
                        // Beginner plans use checkpoints every 30 seconds from 2:30 down to 0:30
                        // remaining; all other levels use full minutes from 5:00 down to 1:00,
                        // then 0:30.
                        if (_requirements.CoachingPlanLevel == CoachingPlanLevel.Beginner)
                        {
                            if (_duration.Equals(new TimeSpan(0, 2, 30)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutsStressThirtySecondsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 2, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutsStressOneMinutLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 1, 30)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutsStressOneThirtyLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 1, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutsStressTwoMinutsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 0, 30)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-threeMinutsStressTwoThirtyLeft", _cultureInfo));
                            }
                        }
                        else
                        {
                            if (_duration.Equals(new TimeSpan(0, 5, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressOneMinutLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 4, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressTwoMinutsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 3, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressThreeMinutsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 2, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressFourMinutsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 1, 0)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressFiveMinutsLeft", _cultureInfo));
                            }

                            if (_duration.Equals(new TimeSpan(0, 0, 30)))
                            {
                                Speak(_resourceManager.GetString("app-stress-speak-sixMinutsStressFiveThirtyLeft", _cultureInfo));
                            }
                        }
                    }
                }
                else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.LongRest)
                {
                    // LongRest speaks every 30 seconds from 2:30 down to 0:30, then counts the
                    // last five seconds aloud. Because Speak queues, each number waits for any
                    // speech still playing.
                    if (_duration.Equals(new TimeSpan(0, 2, 30)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-longRest-230remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 2, 0)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-longRest-2remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 1, 30)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-longRest-130remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 1, 0)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-longRest-1remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 0, 30)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-longRest-30remaining", _cultureInfo));
                    }
					if (_duration.Equals(new TimeSpan(0, 0, 5)))
					{
                        Speak("5");
					}
					if (_duration.Equals(new TimeSpan(0, 0, 4)))
					{
                        Speak("4");
					}
					if (_duration.Equals(new TimeSpan(0, 0, 3)))
					{
                        Speak("3");
					}
					if (_duration.Equals(new TimeSpan(0, 0, 2)))
					{
                        Speak("2");
					}
					if (_duration.Equals(new TimeSpan(0, 0, 1)))
					{
                        Speak("1");
					}
                }
                else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Regen)
                {
                    // Regen speaks once at 9:55 left, which is five seconds after a ten-minute
                    // item begins, then at each full minute down to 1:00.
                    if (_duration.Equals(new TimeSpan(0, 9, 55)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-regen-955remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 9, 0)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-regen-9remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 8, 0)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-regen-8remaining", _cultureInfo));
                    }
                    if (_duration.Equals(new TimeSpan(0, 7, 0)))
                    {
                        Speak(_resourceManager.GetString("app-stress-speak-regen-7remaining", _cultureInfo));
                    }
					if (_duration.Equals(new TimeSpan(0, 6, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-6remaining", _cultureInfo));
					}
					if (_duration.Equals(new TimeSpan(0, 5, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-5remaining", _cultureInfo));
					}
					if (_duration.Equals(new TimeSpan(0, 4, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-4remaining", _cultureInfo));
					}
					if (_duration.Equals(new TimeSpan(0, 3, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-3remaining", _cultureInfo));
					}
					if (_duration.Equals(new TimeSpan(0, 2, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-2remaining", _cultureInfo));
					}
					if (_duration.Equals(new TimeSpan(0, 1, 0)))
					{
                        Speak(_resourceManager.GetString("app-stress-speak-regen-1remaining", _cultureInfo));
					}
                }
                else if ((int)_duration.TotalSeconds == 12 && _stressTestItems[1] != null)
                {
                    // Any other item type announces the next item 12 seconds before its end if
                    // that next item is Heels or Sprint. Index 1 is read directly, so the queue
                    // must hold a next item at that moment.
                    if (_stressTestItems[1].Type == ExerciseTestType.Heels && !_announcedHeels)
                    {
                        _announcedHeels = true;
                        Speak(_resourceManager.GetString("app-stress-speak-annouceHeels", _cultureInfo));
                    }

                    if (_stressTestItems[1].Type == ExerciseTestType.Sprint && !_sprintAnnounced)
                    {
                        _sprintAnnounced = true;
                        Speak(_resourceManager.GetString("app-stress-speak-annouceSprints", _cultureInfo));
                    }
                }

                // Time is up once the truncated remaining time reaches zero, which happens on the
                // first tick with less than one second left. The timer is stopped before the queue
                // changes, and SwitchExercice starts it again.
                if ((int)_duration.TotalSeconds <= 0)
                {
                    _timer.Stop();

                    // Finishing the Test item builds the activity record, then writes a speed
                    // label into the next item's Heartrate text. For example, 1.2 km gives 12 × 57
                    // / 100 = 6.84, shown as "6.8km/h" with the current culture's decimal
                    // separator.
                    if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
                    {
                        InitializeOutdoorActivity();
                        double vameval = (_outdoorActivity.TotalDistance * 10);
                        _stressTestItems[1].Heartrate = $"{((vameval * 57) / 100).ToString("f1")}km/h";
                    }

                    // The finished head item is removed, so the item at index 0 becomes the one
                    // that runs next.
                    if (_stressTestItems.Any())
                    {
                        _stressTestItems.RemoveAt(0);
                    }

                    if (!_stressTestItems.Any())
                    {
                        TerminateActivity();
                    }
                    else
                    {
                        SwitchExercice();
                    }
                }
            }
        }

        /// <summary>
        /// Speaks the opening phrase for the new head item, records the start time for Test and
        /// Regen items, shares the updated queue with the screen, and restarts tracking.
        /// StartTracking must come last, because it resets the totals that AttemptGeneratePlanAsync
        /// has already read.
        /// </summary>
        private void SwitchExercice()
        {
            if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Knees)
            {
                Speak(_resourceManager.GetString("app-stress-speak-letsGoKnees", _cultureInfo));
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Heels)
            {
                Speak(_resourceManager.GetString("app-stress-speak-letsGoHeels", _cultureInfo));
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Sprint)
            {
                Speak(_resourceManager.GetString("app-stress-speak-letsGoSprint", _cultureInfo));
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Rest)
            {
                Speak(_resourceManager.GetString("app-stress-speak-letsGoWalk", _cultureInfo));
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.LongRest)
            {
                Speak(_resourceManager.GetString("app-stress-speak-letsGoRest", _cultureInfo));
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
            {
                // The start of the Test item. AttemptGeneratePlanAsync restores the activity
                // StartTime to this value, because later StartTracking calls overwrite it.
                _testStartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                if (_requirements.CoachingPlanLevel == CoachingPlanLevel.Beginner)
                {
                    Speak(_resourceManager.GetString("app-stress-speak-letsGo3min", _cultureInfo));
                }
                else
                {
                    Speak(_resourceManager.GetString("app-stress-speak-letsGo6min", _cultureInfo));
                }
            }
            else if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Regen)
            {
                _regenStartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                // Not awaited, so the Regen item starts at once. The synchronous part, up to the
                // first await, still reads the Test results before StartTracking resets the
                // totals.
                AttemptGeneratePlanAsync();
                Speak(_resourceManager.GetString("app-stress-speak-endTest", _cultureInfo));
            }

            _intent.PutExtra("Action", "TrainingListUpdate");
            // The queue is shared with the screen through a static field before broadcasting
            // "TrainingListUpdate", so the receiver reads the list that is now current.
            LanneTra.Droid.Activities.FirstStressTestActivity._stressTestItems = _stressTestItems;
            this.SendBroadcast(_intent);

            StartTracking();
        }

        /// <summary>
        /// Ends a completed test: it opens the summary screen with the activity and requirements
        /// passed through static fields, clears the shared flags, removes the notification and
        /// stops the service.
        /// </summary>
        private void TerminateActivity()
        {
            CrashlyticsKit.Crashlytics.Instance.Log("OnTerminateFirstStressTest");

            _isRunning = false;
            Intent summaryIntent = new Intent(Application, typeof(StressTestSummaryActivity));
            StressTestSummaryActivity._selectedActivity = _outdoorActivity;
            // NewTask is needed to start an activity from a service; ClearTask and TaskOnHome
            // replace the current task so Back leads to the home screen.
            summaryIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.TaskOnHome);
            StressTestSummaryActivity._requirements = _requirements;

            // "generated" is added only if the plan request has already succeeded at this point.
            if (_generated)
            {
                summaryIntent.PutExtra("generated", "1");
            }

            StartActivity(summaryIntent);

            IS_LOCATION_FOUND = false;
            IS_SERVICE_RUNNING = false;
            IS_ACTIVITY_STARTED = false;
            WANTS_TO_ABORT = false;

            StopForeground(true); //Stop to send notification of ongoing activity
            StopSelf();
        }

        /// <summary>
        /// Resets the per-item totals: remaining time, distance, speed and heart rate start from
        /// zero for each item. Elevation, the per-km pace and the point lists carry over. The
        /// item's Duration is cut to whole seconds.
        /// </summary>
        private void ResetTrackingValues()
        {
            _currentTotalDuration = TimeSpan.FromSeconds((int)_stressTestItems.FirstOrDefault().Duration.TotalSeconds);
            _isFirstLocationPoint = true;
            // Clearing this flag means the first fix of the new item is stored as a fresh starting
            // point.
            _isLocationFound = false;
            _averageSpeed = 0;
            _totalDistance = 0;
            _totalHeartrate = 0;
            _heartrates.Clear();
            _totalSpeed = 0;
        }

        /// <summary>
        /// Saves the Test results locally, uploads the activity and then asks for a coaching plan.
        /// Local copies of the test and the requirements are deleted only after both requests
        /// succeed; any exception leaves them in place and logs "Plan not generated".
        /// </summary>
        private async Task AttemptGeneratePlanAsync()
        {
            try
            {
                // StartTime goes back to the start of the Test item, so the saved and uploaded
                // record covers the Test item rather than the item that just began.
                _outdoorActivity.StartTime = _testStartTime;

                // This must run before the first await, while _outdoorActivity still holds the
                // Test totals built at the end of the Test item.
                LoadCoachingPlanRequirement();
                // Both are saved before any request, so the results survive a failed upload.
                _localStorageManager.SaveFirstStressTest(this, _requirements);
                _localStorageManager.SaveActivity(this, _outdoorActivity);

                var token = _localStorageManager.ReadToken(this);

                // The record goes out as JSON. The server's reply provides the Id and
                // SessionFitPoints, and the record is then saved again as synced.
                var newActivity = await RequestsSingleton.Instance.SendActivity(this, JsonConvert.SerializeObject(_outdoorActivity));
                _outdoorActivity.Id = newActivity.Id;
                _outdoorActivity.SessionFitPoints = newActivity.SessionFitPoints;
                _outdoorActivity.IsSynced = true;
                // Set again because StartTracking in SwitchExercice can overwrite StartTime while
                // the upload is in progress.
                _outdoorActivity.StartTime = _testStartTime;
                _localStorageManager.SaveActivity(this, _outdoorActivity);

                // The plan request needs the requirements that LoadCoachingPlanRequirement has
                // just filled in.
                await _request.GeneratePlanAsync(token, _requirements);

                _user.HasCoachingPlan = true;
                _localStorageManager.SaveProfile(this, _user);

                // The pending test and requirements are deleted only after the plan call returns,
                // and only then is the summary flagged as generated.
                _localStorageManager.DeleteFirstStressTest(this);
                _localStorageManager.DeleteRequirements(this);
                _generated = true;

                Answers.Instance.LogCustom("Plan generated", null);
                AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", ((_requirements.TestDistance * 10)), true, true);
            }
            catch (Exception ex)
            {
                var e = new Exception(JsonConvert.SerializeObject(_requirements), ex);
                Answers.Instance.LogCustom("Plan not generated", null);
            }
        }

        /// <summary>
        /// Copies the Test distance into the requirements, together with the highest and average
        /// heart rate from the Test samples. Without samples it derives both from the user's age.
        /// </summary>
        private void LoadCoachingPlanRequirement()
        {
            // The distance is in kilometres, the unit used throughout this service.
            _requirements.TestDistance = _outdoorActivity.TotalDistance;

            if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
            {
                var maximumHr = (from t in _outdoorActivity.HeartRates
                                 select t.HeartRate
                                ).Max();

                var averageHr = (from t in _outdoorActivity.HeartRates
                                 select t.HeartRate
                                ).Average();

                _requirements.TestMaximumHeartRate = maximumHr;
                _requirements.TestAverageHeartRate = averageHr;
            }
            else
            {
                // The age is the difference of calendar years only. For example, an age of 30
                // gives 190 for Male and 196 for any other gender, and the average is then set 10
                // lower, at 180 or 186.
                if (_user.Gender == Gender.Male)
                {
                    _requirements.TestMaximumHeartRate = 220 - (DateTime.Now.Year - _user.Birthday.Year);
                }
                else
                {
                    _requirements.TestMaximumHeartRate = 226 - (DateTime.Now.Year - _user.Birthday.Year);
                }

                _requirements.TestAverageHeartRate = _requirements.TestMaximumHeartRate - 10;
            }
        }

        /// <summary>
        /// Handles the commands sent to the service. The action string selects the step, an intent
        /// without an action is ignored, and the return value asks Android to recreate the service
        /// if it is killed.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            if (intent != null && intent.Action != null)
            {
                string action = intent.Action;

                switch (action)
                {
                    // "MainAction" starts polling for the first accurate fix, which leads to the
                    // "CanStart" broadcast.
                    case "MainAction":
                        WaitingForLocation();
                        break;
                    case "Start":
                        // Foreground status with notification id 103 must be in place before the
                        // run begins; UpdateNotification later replaces the notification under the
                        // same id.
                        var notification = BuildNotification(false);
                        StartForeground(103, notification);
                        StartRun();
                        break;
                    // Re-sends a snapshot of duration, speed, totals and queue, for example to a
                    // screen that has just been reopened. Accuracy is always sent as 101 here, the
                    // same value used for a poor or missing fix.
                    case "SendDataBack":
                        if (_intent == null)
                            break;

                        _intent.PutExtra("Action", "Duration");
                        _intent.PutExtra("duration", (int)_duration.TotalSeconds);
                        SendBroadcast(_intent);

                        _intent.PutExtra("Action", "UpdateInstants");
                        _intent.PutExtra("InstantSpeed", _lastSpeed);
                        SendBroadcast(_intent);

                        _intent.PutExtra("Action", "UpdateRaceData");
                        _intent.PutExtra("AverageSpeed", _averageSpeed);
                        _intent.PutExtra("TotalDistance", _totalDistance);
                        SendBroadcast(_intent);

                        _intent.PutExtra("Action", "UpdateSattelite");
                        _intent.PutExtra("Accuracy", 101);
                        SendBroadcast(_intent);

                        _intent.PutExtra("Action", "TrainingListUpdate");
                        LanneTra.Droid.Activities.FirstStressTestActivity._stressTestItems = _stressTestItems;
                        SendBroadcast(_intent);
                        break;
                    // Sent by the notification's Stop button. It does not stop anything: it
                    // reopens the test screen with WANTS_TO_ABORT set.
                    case "Abort":
                        WANTS_TO_ABORT = true;
                        Intent firstStressTestIntent = new Intent(Application, typeof(FirstStressTestActivity));
                        firstStressTestIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.TaskOnHome);
                        StartActivity(firstStressTestIntent);
                        break;
                    // "Stop" ends the test through AbortActivity.
                    case "Stop":
                        AbortActivity();
                        break;
                    // Stops the service without opening any screen and without calling
                    // StopForeground.
                    case "LeaveTracking":
                        StopSelf();
                        IS_SERVICE_RUNNING = false;
                        IS_ACTIVITY_STARTED = false;
                        IS_LOCATION_FOUND = false;
                        break;
                }
            }
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Ends the test early. If the Regen item is running, the Test part is already finished, so
        /// this counts as a completion and goes to the summary; otherwise it logs a failed test
        /// event and returns to the home screen.
        /// </summary>
        private void AbortActivity()
        {
            IS_SERVICE_RUNNING = false;
            IS_ACTIVITY_STARTED = false;
            IS_LOCATION_FOUND = false;

            // The head item is read without checking whether the queue is empty.
            if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Regen)
            {
                _isRunning = false;
                _timer.Stop();
                TerminateActivity();
            }
            else
            {
                _isRunning = false;
                _timer.Stop();
                AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", 0, false, false);
                Intent initialIntent = new Intent(Application, typeof(HomeActivity));
                initialIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.TaskOnHome);
                StartActivity(initialIntent);
            }
            StopForeground(true);
            StopSelf();
        }

        /// <summary>
        /// Marks the test as started, then either runs a 10-second spoken countdown through the
        /// timer or starts tracking at once, depending on the Countdown setting.
        /// </summary>
        private void StartRun()
        {
            IS_ACTIVITY_STARTED = true;

            if (_settings.Countdown)
            {
                _isPreloading = true;
                _countDownDuration = 10;
                _timer.Start();
            }
            else
            {
                StartTracking();

                _intent.PutExtra("Action", "StartTracking");
                this.SendBroadcast(_intent);
            }
        }

        /// <summary>
        /// Rebuilds the notification with the current remaining time and posts it under the
        /// foreground id 103, replacing the one shown before.
        /// </summary>
        private void UpdateNotification(bool resume)
        {
            Notification notification = BuildNotification(resume);
            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.Notify(103, notification);
        }

        /// <summary>
        /// Builds the ongoing notification. Tapping it reopens the test screen, and its Stop action
        /// sends "Abort" back to this service.
        /// </summary>
        private Notification BuildNotification(bool resume)
        {
            Intent notificationIntent = new Intent(this, typeof(FirstStressTestActivity));
            notificationIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            PendingIntent contentIntent = PendingIntent.GetActivity(this, 0, notificationIntent, 0);

            Intent stopIntent = new Intent(this, typeof(StressTestService));
            stopIntent.SetAction("Abort");
            PendingIntent stopPendingIntent = PendingIntent.GetService(this, 0, stopIntent, 0);

            return new NotificationCompat.Builder(this)

                    .SetContentTitle("Evaluation de forme Lannetra")
                    .SetTicker(TimeSpan.FromSeconds(_durationInSeconds).ToString("g"))
                    .SetContentText(TimeSpan.FromSeconds(_duration.TotalSeconds).ToString("g"))
                    .SetSmallIcon(Resource.Drawable.LannetraLogoNotification)
                    .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon))
                    .SetContentIntent(contentIntent)
                    .SetOngoing(true)
                    .AddAction(Resource.Drawable.ic_stop_white_24dp, "Stop", stopPendingIntent)
                    .Build();
        }

        /// <summary>
        /// Stops belt notifications, location updates and speech before the service goes away.
        /// StopUpdatesAsync is not awaited.
        /// </summary>
        public override void OnDestroy()
        {
            if (_hrChar != null)
            {
                _hrChar.StopUpdatesAsync();
            }

            if (_locationManager != null)
            {
                _locationManager.RemoveUpdates(this);
            }

            if (_speaker != null)
            {
                _speaker.Stop();
                _speaker.Shutdown();
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Returns the average pace in minutes per km since the activity StartTime. For example, 6
        /// minutes over 1.2 km gives 5:00. Zero distance divides to infinity, and then a zero
        /// TimeSpan is returned.
        /// </summary>
        public TimeSpan CalculateAveragePace()
        {
            try
            {
                double averagePace = 0;
                var stopTime = DateTime.Now;
                TimeSpan tempDuration = stopTime.Subtract(_outdoorActivity.StartTime);
                averagePace = tempDuration.TotalMinutes / _totalDistance;

                if (!double.IsInfinity(averagePace) && !double.IsNaN(averagePace))
                {
                    return TimeSpan.FromMinutes(averagePace);
                }

                return new TimeSpan();
            }
            catch (Exception)
            {
                return new TimeSpan();
            }
        }

        /// <summary>
        /// Converts the smoothed speed in km/h to minutes per km: 60 / 12 gives 5 minutes. A speed
        /// of zero gives infinity, which leaves the previous pace unchanged.
        /// </summary>
        public void UpdateInstantPace()
        {
            try
            {
                double instantPace = 60 / _lastSpeed;
                if (!double.IsInfinity(instantPace) && !double.IsNaN(instantPace))
                {
                    _instantPace = TimeSpan.FromMinutes(instantPace);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds the latest stored segment to a running distance. Once that reaches 1 km, the pace
        /// is time over distance since the last kilometre mark, or since StartTime for the first
        /// one. For example, 5.5 minutes over 1.02 km gives about 5.39 minutes per km; the counters
        /// then restart.
        /// </summary>
        public void UpdatePacePerKm()
        {
            try
            {
                double distance = Convert.ToDouble(_previousLocation.DistanceTo(_lastLocation) / 1000);
                _totalDistanceForPacePerKm += distance;

                if (_totalDistanceForPacePerKm >= 1)
                {
                    // _stopTimeOfLastKm keeps its default value until the first kilometre is
                    // completed. It is not reset between items.
                    if (_stopTimeOfLastKm != _zeroDateTime)
                    {
                        var tempDuration = DateTime.Now.Subtract(_stopTimeOfLastKm);
                        double pacePerKm = tempDuration.TotalMinutes / _totalDistanceForPacePerKm;
                        if (!double.IsInfinity(pacePerKm) && !double.IsNaN(pacePerKm))
                        {
                            _pacePerKm = TimeSpan.FromMinutes(pacePerKm);
                        }
                    }
                    else
                    {
                        var tempDuration = DateTime.Now.Subtract(_outdoorActivity.StartTime);
                        double pacePerKm = tempDuration.TotalMinutes / _totalDistanceForPacePerKm;
                        if (!double.IsInfinity(pacePerKm) && !double.IsNaN(pacePerKm))
                        {
                            _pacePerKm = TimeSpan.FromMinutes(pacePerKm);
                        }
                    }

                    // Any distance beyond 1 km is dropped rather than carried into the next
                    // kilometre.
                    _totalDistanceForPacePerKm = 0;
                    _stopTimeOfLastKm = DateTime.Now;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds a climb only once the altitude has risen at least 0.7 m above the last reference.
        /// For example, from 100 m, 100.5 m adds nothing, while 100.8 m adds 0.8 and becomes the
        /// new reference.
        /// </summary>
        public void UpdateElevationGain()
        {
            try
            {
                // The first altitude only sets the reference and counts as neither gain nor loss.
                if (_lastAltitude == -500)
                {
                    _lastAltitude = _lastLocationPoint.Altitude;
                }
                if (_lastAltitude < _lastLocationPoint.Altitude)
                {
                    // The reference moves only when a step is counted, so smaller drifts add up
                    // until they pass 0.7 m.
                    if (_lastLocationPoint.Altitude - _lastAltitude >= 0.7)
                    {
                        _elevationGain += _lastLocationPoint.Altitude - _lastAltitude;
                        _lastAltitude = _lastLocationPoint.Altitude;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The mirror image of UpdateElevationGain, using the same _lastAltitude reference. A
        /// counted drop also moves the baseline for later gains, and smaller swings in either
        /// direction are ignored.
        /// </summary>
        public void UpdateElevationLoss()
        {
            try
            {
                if (_lastAltitude == -500)
                {
                    _lastAltitude = _lastLocationPoint.Altitude;
                }

                if (_lastAltitude > _lastLocationPoint.Altitude)
                {
                    if (_lastAltitude - _lastLocationPoint.Altitude >= 0.7)
                    {
                        _elevationLoss += _lastAltitude - _lastLocationPoint.Altitude;
                        _lastAltitude = _lastLocationPoint.Altitude;
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Integer average of the heart rates stored for the item: 150, 152 and 155 give 457 / 3 =
        /// 152. With no samples the division throws, the catch swallows it, and nothing is
        /// broadcast.
        /// </summary>
        private void UpdateAverageHeartrate()
        {
            try
            {
                _averageHeartrate = _totalHeartrate / _heartrates.Count;

                _intent.PutExtra("Action", "UpdateAvgHR");
                _intent.PutExtra("HR", _averageHeartrate);
                SendBroadcast(_intent);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Average pace over the item, using time already elapsed. For example, a 600-second item
        /// with 420 seconds left and 0.6 km covered gives 3 / 0.6 = 5 minutes per km.
        /// </summary>
        public void UpdateAveragePace()
        {
            try
            {
                // Below 10 m the previous pace is kept, which avoids huge values right after the
                // start.
                if (_totalDistance >= 0.01)
                {
                    // The elapsed time is the item's length minus the remaining time.
                    double averagePace = _currentTotalDuration.Subtract(_duration).TotalMinutes / _totalDistance;

                    if (!double.IsInfinity(averagePace) && !double.IsNaN(averagePace))
                    {
                        _averagePace = TimeSpan.FromMinutes(averagePace);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Average speed in km/h over the item. For example, 0.6 km in 3 minutes (0.05 h) gives 12
        /// km/h.
        /// </summary>
        private void UpdateAverageSpeed()
        {
            try
            {
                if (_totalDistance >= 0.01)
                {
                    TimeSpan elapsedTime;
                    // The Regen item measures from _regenStartTime, which SwitchExercice sets just
                    // before StartTracking resets StartTime.
                    if (_stressTestItems != null && _stressTestItems.Any() && _stressTestItems.FirstOrDefault().Type == ExerciseTestType.Regen)
                    {
                        elapsedTime = (DateTime.Now - _regenStartTime);
                    }
                    else
                    {
                        elapsedTime = (DateTime.Now - _outdoorActivity.StartTime);
                    }
                    _averageSpeed = _totalDistance / elapsedTime.TotalHours;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds the straight-line distance between the two most recent stored fixes, converted from
        /// metres to km.
        /// </summary>
        private void UpdateTotalDistance()
        {
            try
            {
                double distanceInKM = Convert.ToDouble(_previousLocation.DistanceTo(_lastLocation) / 1000);
                _totalDistance += distanceInKM;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Keeps the raw Location for distance calls and its DTO form for storage and broadcasts.
        /// </summary>
        private void UpdateLastLocation(Location location)
        {
            try
            {
                _lastLocation = location;
                _lastLocationPoint = ConvertLocationToLocationDTO(location);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Adds a speed sample in metres per second, then sets _lastSpeed in km/h.
        /// </summary>
        public void UpdateInstantSpeed(Location location)
        {
            try
            {
                // The fix's own speed is used when present. Otherwise the speed is distance over
                // the time between the two fixes' timestamps.
                if (location.HasSpeed)
                {
                    _instantSpeeds.Add(location.Speed);
                }
                else
                {
                    float d = _previousGeneralLocation.DistanceTo(location);

                    DateTime dt1;
                    DateTime dt2;

                    // Location.Time counts milliseconds from the Unix epoch. Both stamps are
                    // converted the same way, so their difference is the time between the fixes.
                    dt1 = new DateTime(1970, 1, 1, 0, 0, 0);
                    dt1 = dt1.AddMilliseconds(location.Time);
                    dt1 = dt1.ToLocalTime();
                    dt1 = new DateTime(dt1.Ticks, DateTimeKind.Unspecified);

                    dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
                    dt2 = dt2.AddMilliseconds(_previousGeneralLocation.Time);
                    dt2 = dt2.ToLocalTime();
                    dt2 = new DateTime(dt2.Ticks, DateTimeKind.Unspecified);

                    var elapsed = dt1.Subtract(dt2);
                    var t = elapsed.TotalSeconds;
                    var v = d / t;
                    _instantSpeeds.Add(v);
                }

                // With fewer than seven samples only the latest one is used. After that it is the
                // mean of the last seven: samples averaging 3 m/s give 3 × 3.6 = 10.8 km/h.
                if (_instantSpeeds.Count < 7)
                    _lastSpeed = _instantSpeeds.LastOrDefault() * 3.6;
                else
                {
                    double instantSpeed = 0;
                    for (int i = (_instantSpeeds.Count - 7); i < _instantSpeeds.Count; i++)
                        instantSpeed += _instantSpeeds[i];

                    _lastSpeed = (instantSpeed / 7) * 3.6;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Turns a fix into a stored point. Speed is converted to km/h, and the time is the device
        /// clock at conversion, not the fix's own timestamp. On any exception an empty point is
        /// returned.
        /// </summary>
        private LocationPointDTO ConvertLocationToLocationDTO(Location location)
        {
            try
            {
                return new LocationPointDTO
                {
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    Speed = location.Speed * 3.6,
                    Altitude = location.Altitude,
                    Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified),
                    HorizontalAccuracy = location.Accuracy,
                    BatteryLevel = GetBatteryLevel()
                };
            }
            catch (Exception)
            {
                return new LocationPointDTO();
            }
        }

        /// <summary>
        /// Reads the sticky battery broadcast by registering a null receiver and returns level
        /// divided by scale, for example 45 / 100 = 0.45.
        /// </summary>
        private float GetBatteryLevel()
        {
            var batteryIntentFilter = new IntentFilter(Intent.ActionBatteryChanged);
            var batteryIntent = this.RegisterReceiver(null, batteryIntentFilter);
            int level = batteryIntent.GetIntExtra("level", -1);
            int scale = batteryIntent.GetIntExtra("scale", -1);
            return level / (float)scale;
        }

        /// <summary>
        /// Handles each GPS fix. The accuracy is always reported to the screen, and only fixes
        /// within _locationAccuracy count. While running, a fix is stored only if it is the item's
        /// first, or enough time or distance has passed since the last stored one, and only stored
        /// fixes update the totals.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            try
            {
                var duration = new TimeSpan();
                double gapDistance = 0;

                if (location != null)
                {
                    // Every non-null fix reports its accuracy in metres, even when it is rejected
                    // below.
                    BugfenderService.LogDebug("Location", $"Location accuracy is {location.Accuracy.ToString("f1")}");
                    _intent.PutExtra("Action", "UpdateSattelite");
                    _intent.PutExtra("Accuracy", (int)location.Accuracy);
                    this.SendBroadcast(_intent);
                }

                // A fix without accuracy information is treated like an inaccurate one.
                if (location != null && location.HasAccuracy && location.Accuracy <= _locationAccuracy)
                {
                    _lastGPSUpdateTime = DateTime.Now;

                    if (_isRunning)
                    {
                        _isGPSSignalLost = false;

                        // Time is measured since the last stored point and the gap from the last
                        // stored fix, while speed uses every accepted fix, so the speed stays
                        // current between stored points.
                        if (!_isFirstLocationPoint)
                        {
                            duration = DateTime.Now.Subtract(_locationPoints.LastOrDefault().Time);
                            gapDistance = _lastLocation.DistanceTo(location);
                            UpdateInstantSpeed(location);
                            UpdateInstantPace();
                            _previousGeneralLocation = location;
                        }
                        else
                        {
                            _previousGeneralLocation = location;
                        }

                        // A point is stored if it is the first of the item, if the seconds part of
                        // the time since the last point (0–59, not the total) exceeds
                        // SecondsForGPS, or if it lies at least 5 m away.
                        if (_isFirstLocationPoint || duration.Seconds > _settings.SecondsForGPS || gapDistance >= 5.0)
                        {
                            // The old last fix becomes the start of the new segment before
                            // UpdateLastLocation replaces it; the distance and pace updates below
                            // measure between these two.
                            _previousLocation = _lastLocation;
                            UpdateLastLocation(location);

                            _locationPoints.Add(_lastLocationPoint);

                            // Only points taken during the Test item go into the activity record's
                            // lists.
                            if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
                                _testLocationPoints.Add(_lastLocationPoint);

                            // The latest belt value is sampled once per stored point, so a point
                            // is paired with whatever reading arrived last.
                            if (_isHeartrateAvailable)
                            {
                                _heartrates.Add(_currentHeartrate);

                                if (_stressTestItems.FirstOrDefault().Type == ExerciseTestType.Test)
                                    _testHeartrates.Add(_currentHeartrate);

                                // _totalHeartrate and _heartrates grow together, one sample per
                                // stored location point, and both restart with each item, so
                                // UpdateAverageHeartrate averages the item's points, not belt readings.
                                _totalHeartrate += _currentHeartrate.HeartRate;

                                #region Attempt reconnects

                                // These checks run only on stored fixes. They compare the age of
                                // the last non-zero belt reading, and each stage fires once until
                                // a new reading resets the flags.
                                if (!_isAttemptingToReconnect)
                                {
                                    if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 10)
                                    {
                                        _isAttemptingToReconnect = true;
                                        AttemptReconnectBelt();
                                    }
                                }

                                if (!_isAttemptingToReconnect2)
                                {
                                    if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 20)
                                    {
                                        _isAttemptingToReconnect2 = true;
                                        // At the second stage a warning flushes the speech queue
                                        // as well.
                                        SpeakCounterDown(_resourceManager.GetString("app-speak-hrLost", _cultureInfo));
                                        AttemptReconnectBelt();
                                    }
                                }

                                if (!_isAttemptingToReconnect3)
                                {
                                    if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 40)
                                    {
                                        _isAttemptingToReconnect3 = true;
                                        AttemptReconnectBelt();
                                    }
                                }

                                // After 80 seconds without a reading the belt is treated as gone:
                                // the samples and averages are cleared and the screen is
                                // refreshed. Heart rate resumes only when UpdateHeartrateData gets
                                // a non-zero value.
                                if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 80)
                                {
                                    _isHeartrateAvailable = false;
                                    _heartrates.Clear();
                                    _totalHeartrate = 0;
                                    _averageHeartrate = 0;
                                    _currentHeartrate = null;
                                    UpdateUI();
                                }

                                #endregion

                                UpdateAverageHeartrate();
                            }

                            // Metrics need two stored fixes. UpdateAveragePace runs before
                            // UpdateTotalDistance, so it uses the distance before this segment,
                            // while UpdateAverageSpeed uses the updated total.
                            if (!_isFirstLocationPoint)
                            {
                                UpdateAveragePace();
                                UpdateElevationGain();
                                UpdateElevationLoss();
                                UpdatePacePerKm();
                                UpdateTotalDistance();
                                UpdateAverageSpeed();

                                UpdateUI();
                            }
                        }

                        // From here on the item has a stored starting point.
                        _isFirstLocationPoint = false;
                    }
                    else if (_isFirstLocationPoint)
                    {
                        // Before tracking starts, the latest accurate fix is still kept, so
                        // _lastLocation is set when the first running fix arrives.
                        UpdateLastLocation(location);
                    }

                    // Any accurate fix, running or not, ends the wait in WaitingForLocation.
                    _isLocationFound = true;
                }
                else
                {
                    // 101 is sent as the accuracy for any rejected or null fix.
                    _intent.PutExtra("Action", "UpdateSattelite");
                    _intent.PutExtra("Accuracy", 101);
                    this.SendBroadcast(_intent);

                    if (_isRunning)
                    {
                        if (DateTime.Now.Subtract(_lastGPSUpdateTime).TotalSeconds > 20 && !_isGPSSignalLost)
                        {
                            _isGPSSignalLost = true;
                            _intent.PutExtra("Action", "GPSLost");
                            this.SendBroadcast(_intent);
                            SpeakCounterDown(_resourceManager.GetString("app-lostGPS-wantToStop", _cultureInfo));
                        }
                    }
                    else
                    {
                        // Before the run starts, a poor fix revokes the earlier "found" state and
                        // starts another wait loop for the next accurate fix.
                        _isLocationFound = false;
                        WaitingForLocation();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Broadcasts the running totals. Paces go as Ticks so the receiver can rebuild each
        /// TimeSpan, and the last stored point is sent as JSON.
        /// </summary>
        private void UpdateUI()
        {
            _intent.PutExtra("Action", "UpdateRaceData");
            _intent.PutExtra("AverageSpeed", _averageSpeed);
            _intent.PutExtra("TotalDistance", _totalDistance);
            _intent.PutExtra("AveragePace", _averagePace.Ticks);
            _intent.PutExtra("ElevationGain", _elevationGain);
            _intent.PutExtra("ElevationLoss", _elevationLoss);
            _intent.PutExtra("LastKMPace", _pacePerKm.Ticks);
            _intent.PutExtra("LastLocationPoint", JsonConvert.SerializeObject(_lastLocationPoint));
            this.SendBroadcast(_intent);
        }

        public void OnProviderDisabled(string provider)
        { }

        public void OnProviderEnabled(string provider)
        { }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        { }

        /// <summary>
        /// Utterance listener that releases audio focus when speech finishes, so other audio
        /// returns to full volume.
        /// </summary>
        public class FirstStressUtteranceProgressListener : UtteranceProgressListener
        {
            private StressTestService _parent;

            public FirstStressUtteranceProgressListener(StressTestService parent)
            {
                _parent = parent;
            }

            /// <summary>
            /// Called for each finished utterance; every utterance uses the same id,
            /// "ThisUtterance".
            /// </summary>
            public override void OnDone(string utteranceId)
            {
                _parent.AbandonAudioFocus();
            }

            public override void OnError(string utteranceId)
            { }

            public override void OnStart(string utteranceId)
            { }
        }

        /// <summary>
        /// Runs once the speech engine is ready. Only on success is the listener attached and the
        /// welcome message spoken.
        /// </summary>
        public void OnInit([GeneratedEnum] OperationResult status)
        {
            if (status.Equals(OperationResult.Success))
            {
                _speaker.SetOnUtteranceProgressListener(new FirstStressUtteranceProgressListener(this));
                PresentTest();
            }
        }

        /// <summary>
        /// Queues text behind any speech already playing. If audio focus is not granted, nothing is
        /// spoken.
        /// </summary>
        private void Speak(string text)
        {
            // Transient focus that allows ducking lets other audio keep playing at a lower volume
            // during the cue.
            var startSpeaking = _am.RequestAudioFocus(null, Android.Media.Stream.Music, AudioFocus.GainTransientMayDuck);
            if (startSpeaking == AudioFocusRequest.Granted)
            {
                var map = new Dictionary<string, string>();
                map.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");
                // The speech language follows the resolved culture's two-letter code, matching the
                // language of the resource strings.
                var locale = new Locale(_cultureInfo.TwoLetterISOLanguageName); ;
                _speaker.SetLanguage(locale);
                BugfenderService.LogDebug("Voice", text);
                _speaker.Speak(text, QueueMode.Add, map);
            }
        }

        /// <summary>
        /// Same as Speak, except the queue is flushed so this text interrupts anything pending;
        /// used for the countdown and for warnings.
        /// </summary>
        private void SpeakCounterDown(string text)
        {
            var startSpeaking = _am.RequestAudioFocus(null, Android.Media.Stream.Music, AudioFocus.GainTransientMayDuck);
            if (startSpeaking == AudioFocusRequest.Granted)
            {
                var map = new Dictionary<string, string>();
                map.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");
                var locale = new Locale(_cultureInfo.TwoLetterISOLanguageName); ;
                _speaker.SetLanguage(locale);
                BugfenderService.LogDebug("Voice", text);
                _speaker.Speak(text, QueueMode.Flush, map);
            }
        }

        /// <summary>
        /// Speaks the welcome message. If the belt had already sent a reading when speech became
        /// ready, it includes 65% of the age-based figure: an age of 40 gives 180 × 0.65 = 117 for
        /// Male and 186 × 0.65 = 120.9, spoken as 121, otherwise.
        /// </summary>
        public void PresentTest()
        {

            if (_isHeartrateAvailable)
            {
                double maximumHeartrate = 0;

                if (_user.Gender == Gender.Male)
                {
                    maximumHeartrate = (220 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
                }
                else
                {
                    maximumHeartrate = (226 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
                }

                Speak(string.Format("{0} {1} {2}", _resourceManager.GetString("app-stress-welcomeMessage", _cultureInfo), maximumHeartrate.ToString("0"), _resourceManager.GetString("app-tracking-speak-heartrate", _cultureInfo)));
            }
            else
            {
                Speak(_resourceManager.GetString("app-stress-welcomeMessageWithoutHR", _cultureInfo));
            }
        }

        /// <summary>
        /// Releases the focus that Speak and SpeakCounterDown requested; called from the utterance
        /// listener.
        /// </summary>
        public void AbandonAudioFocus()
        {
            _am.AbandonAudioFocus(null);
        }

        #region BLE (Bluetooth)

        /// <summary>
        /// Looks for an already connected belt; nothing here scans or connects. With no connected
        /// device the heart rate stays unavailable.
        /// </summary>
        public async Task InitializeBluetoothBelt()
        {
            CrashlyticsKit.Crashlytics.Instance.Log("OnInitializeBTFirstStressTest");

            //On parametre l'adapter
            _adapter = CrossBluetoothLE.Current.Adapter;

            // Only the first connected device is used.
            if (_adapter.ConnectedDevices.Any())
            {
                SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
        }

        /// <summary>
        /// Finds the heart-rate characteristic on the device, subscribes to its value changes and
        /// turns notifications on. Any failure, for example a missing service, is swallowed, and
        /// the belt stays unavailable.
        /// </summary>
        private async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
                IService hrService = await device.GetServiceAsync(new Guid("0000180d-0000-1000-8000-00805f9b34fb"));
                IService batService = await device.GetServiceAsync(new Guid("0000180f-0000-1000-8000-00805f9b34fb"));

                _hrChar = await hrService.GetCharacteristicAsync(new Guid("00002a37-0000-1000-8000-00805f9b34fb"));
                // Subscribing here means every successful search adds a handler, which is why
                // AttemptReconnectBelt unsubscribes first.
                _hrChar.ValueUpdated += _hrChar_ValueUpdated;
                await _hrChar.StartUpdatesAsync();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles a belt notification. The value is read from the characteristic and passed on as
        /// text, and the reconnect stages are cleared because the belt is responding again.
        /// </summary>
        private void _hrChar_ValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            byte[] bytes = _hrChar.Value;
            if (bytes != null && bytes.Length > 0)
            {
                StringBuilder heartRate = new StringBuilder(bytes.Length);
                // Only the second byte of the value is used as the heart rate. It is turned into
                // decimal text with a trailing space, which Convert.ToInt32 accepts.
                heartRate.Append($"{bytes[1]} ");
                UpdateHeartrateData(heartRate.ToString());
                _isAttemptingToReconnect = false;
                _isAttemptingToReconnect2 = false;
                _isAttemptingToReconnect3 = false;
            }
        }

        /// <summary>
        /// Parses a heart-rate reading and, when non-zero, stores it with the current time and
        /// sends it to the screen as InstantHR. Text that cannot be parsed is ignored.
        /// </summary>
        public void UpdateHeartrateData(string heartrate)
        {
            try
            {
                var currenthr = Convert.ToInt32(heartrate);
                HeartRateDTO currentheartrate = new HeartRateDTO();
                currentheartrate.HeartRate = currenthr;
                currentheartrate.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                // A zero reading neither marks the belt as available nor replaces the last
                // non-zero value.
                if (currentheartrate.HeartRate != 0)
                {
                    _currentHeartrate = currentheartrate;
                    _isHeartrateAvailable = true;

                    _intent.PutExtra("Action", "UpdateInstants");
                    _intent.PutExtra("InstantHR", _currentHeartrate.HeartRate);
                    this.SendBroadcast(_intent);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Drops the current handler, connects to the stored belt address and searches it again,
        /// which re-subscribes. Any failure is swallowed, and a later stage may try again.
        /// </summary>
        private async Task AttemptReconnectBelt()
        {
            try
            {
                _hrChar.ValueUpdated -= _hrChar_ValueUpdated;
                string address = _localStorageManager.ReadLastBeltAdress(this);
                // The stored address must parse as a Guid; if it does not, the exception ends the
                // attempt.
                await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(address));
                await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());

            }
            catch
            { }
        }
        #endregion
    }
}
