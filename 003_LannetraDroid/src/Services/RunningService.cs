/*
 * Runs a started Android service that tracks one workout from GPS locations, a Bluetooth
 * heart-rate belt and a one-second timer. It turns these into distance, speed, pace, elevation,
 * heart-rate and lap figures and pushes them to the UI as broadcasts on one reused "UIUpdate"
 * intent, with optional voice prompts. Control enters through OnStartCommand actions such as wait
 * for location, start, pause, lap, stop, recover, indoor/outdoor and activity type. Meanwhile
 * OnLocationChanged, the timer's OnTimeEvent and the belt callback update the shared fields.
 * Stored points and heart rates are mirrored into ActivityInProgressStorageManager under the
 * user's email, so RecoverRun can rebuild an interrupted run. On stop (for indoor runs, after the
 * manual-entry screen returns) the totals are copied into an ActivityDTO, saved locally, sent
 * through RequestsSingleton and shown in FreeRunSummaryActivity, and the service stops itself and
 * resets its static flags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Media;
using Android.Graphics;
using Android.Runtime;
using Android.Speech.Tts;
using Lannetra.Droid;
using LanneTra.BLL;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using CrashlyticsKit;
using System.Timers;
using LanneTra.BLL.Calculation;
using LanneTra.BLL.Requests;
using LanneTra.Droid;
using LanneTra.Droid.Services;
using LanneTra.Droid.Activities;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;

namespace Services
{
    /// <summary>
    /// Started-only service (OnBind returns null): callers drive it with intent actions and learn
    /// its state from the broadcasts and the public static IS_* flags. It is also its own location
    /// listener and text-to-speech init listener, so both callbacks land on this instance.
    /// </summary>
    [Service]
    public class RunningService : Service, ILocationListener, TextToSpeech.IOnInitListener
    {
        //region GPS
        LocationManager _locationManager;
        //region Timer
        Timer _timer;
        //region Location
        bool _isFirstLocationPoint = true;
        /// <summary>
        /// Largest accuracy radius, in metres, that a location may report and still be used.
        /// OnCreate sets it to 80, so a location reporting 120 m is rejected.
        /// </summary>
        int _locationAccuracy;
        //region speaker
        AudioManager _am;
        TextToSpeech _speaker;
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        //region user
        SettingsApp _settings;
        ActivityDTO _outdoorActivity;
        UserDTO _user;
        LocalStorageManager _storageManager;
        private CaloriesRunCalculation _calories;
        //region activity values
        bool _isGPSSignalLost;
        bool _isPreloaded;
        bool _isPreloading;
        bool _isRunning;
        bool _isPaused;
        bool _isLocked;
        bool _isHeartrateAvailable;
        bool _indoor;
        bool _isLocationFound;
        int _countDownDuration;
        int _totalHeartrate;
        int _totalSpeed;
        int _averageHeartrate;
        /// <summary>
        /// -500 marks "no reference altitude yet"; the elevation methods replace it with the
        /// current point's altitude. Gain and loss share this one reference.
        /// </summary>
        double _lastAltitude = -500;
        double _lastNegativeAltitude = -500;
        TimeSpan _duration;
        double _averageSpeed;
        double _totalDistance;
        double _lastSpeed;
        TimeSpan _averagePace;
        TimeSpan _instantPace;
        TimeSpan _pacePerKm;
        float _currentlocationAccuracy;
        /// <summary>
        /// Time of the last location that passed the accuracy filter. The timer and the
        /// rejected-location branch report the GPS as lost once more than 50 seconds have gone by
        /// since it.
        /// </summary>
        DateTime _lastGPSUpdateTime;
        /// <summary>
        /// Time the last point was added to _locationPoints. Together with the distance to
        /// _lastLocation, it decides whether the next location is stored. RecoverRun restores it
        /// from storage.
        /// </summary>
        DateTime _timeOfLastInsertedLocationPoint;
        /// <summary>
        /// _previousLocation and _lastLocation are the two most recently stored points.
        /// UpdateTotalDistance and UpdatePacePerKm measure the segment between them, so both must
        /// be set before those run.
        /// </summary>
        Location _previousLocation;
        Location _lastLocation;
        Location _previousGeneralLocation;
        LocationPointDTO _lastLocationPoint;
        HeartRateDTO _currentHeartrate;
        /// <summary>
        /// Kilometres covered since the last completed kilometre; UpdatePacePerKm resets it to 0
        /// once it reaches 1.
        /// </summary>
        double _totalDistanceForPacePerKm;
        double _elevationGain;
        double _elevationLoss;
        /// <summary>
        /// Total distance in metres at the last spoken distance announcement. The next announcement
        /// comes once the total is 1000 m beyond it.
        /// </summary>
        double _meterForPace;
        /// <summary>
        /// Never assigned, so it keeps default(DateTime). _stopTimeOfLastKm being equal to it means
        /// no kilometre has been completed yet.
        /// </summary>
        DateTime _zeroDateTime;
        DateTime _stopTimeOfLastKm;
        /// <summary>
        /// One Intent is reused for every broadcast, so extras set for earlier actions stay on it.
        /// Only the Action extra tells receivers which extras belong to the current message.
        /// </summary>
        Intent _intent;
        IApiRequests _request;
        IAdapter _adapter;
        ICharacteristic _hrChar;
        ICharacteristic _batChar;
        /// <summary>
        /// One flag per heart-rate silence stage (over 10, 20 and 40 seconds), so each stage
        /// triggers its reconnect attempt once. A new belt reading clears all three.
        /// </summary>
        bool _isAttemptingToReconnect;
        bool _isAttemptingToReconnect2;
        bool _isAttemptingToReconnect3;
        //region laps
        public static List<LapDTO> _lapList;
        /// <summary>
        /// NewLap takes its per-lap averages, maxima, pace and elevation from this helper, each
        /// limited to the lap's start and stop times.
        /// </summary>
        private LapCalculation _lapCalculation;
        //region pause and duration calculation
        TimeSpan _timeOfPauses;
        List<DateTime> _pauses;
        List<DateTime> _resumes;
        /// <summary>
        /// Pauses recorded since the last lap was closed. NewLap subtracts only the last this-many
        /// entries of _pauses from the lap duration, then resets it to 0.
        /// </summary>
        int _pausesInThisLap;
        List<LocationPointDTO> _locationPoints;
        List<HeartRateDTO> _heartrates;
        //region accessors
        public static bool IS_SERVICE_RUNNING;
        /// <summary>
        /// Static so other components can read the service state without binding. The Stop,
        /// LeaveTracking and error paths all set the flags back to false.
        /// </summary>
        public static bool IS_ACTIVITY_STARTED;
        public static bool IS_ACTIVITY_PAUSED;
        public static bool IS_LOCATION_FOUND;
        //region activity types
        ActivityType _activityType;


        /// <summary>
        /// Prepares what a run needs before any action arrives: culture and strings for speech, the
        /// stored user profile, settings, the one-second timer (not started here), empty point,
        /// heart-rate and pause lists, text-to-speech, GPS updates and a hook onto a belt that is
        /// already connected.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            _request = new JsonApiRequests();
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _storageManager = new LocalStorageManager();
            // _user.Email keys every ActivityInProgressStorageManager call in this class, so
            // in-progress data belongs to the profile read here.
            _user = _storageManager.ReadUserProfile(this);
            _calories = new CaloriesRunCalculation();
            _lapCalculation = new LapCalculation();

            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();

            //timer used to update UI every second after preloading
            //used to save heartrate every 2 seconds on indoor activities
            _timer = new Timer();
            _timer.Elapsed += OnTimeEvent;
            _timer.Interval = 1000; // 1000 ms = 1s

            // Every broadcast goes out under this action name; the UI tells messages apart by the
            // "Action" extra.
            _intent = new Intent("UIUpdate");

            _locationPoints = new List<LocationPointDTO>();
            _heartrates = new List<HeartRateDTO>();

            _pauses = new List<DateTime>();
            _resumes = new List<DateTime>();

            _timeOfPauses = new TimeSpan(0, 0, 0, 0, 0);
            _locationAccuracy = 80;

            // Text-to-speech initialises asynchronously. OnInit is called back on this instance
            // when the engine is ready, and only then is the utterance listener attached.
            _speaker = new TextToSpeech(this, this);
            _am = (AudioManager)ApplicationContext.GetSystemService(Context.AudioService);

            _locationManager = GetSystemService(LocationService) as LocationManager;

            // Asks for GPS updates at most every 1000 ms with no minimum distance, so a user
            // standing still still gets updates and the signal-lost checks keep working. Updates
            // start at creation so a usable location can be found before the run starts.
            _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);

            // Only picks up a belt that is already connected; nothing here scans for one.
            InitializeBluetoothBelt();

        }

        /// <summary>
        /// Rebuilds the running state from ActivityInProgressStorageManager after the service was
        /// recreated mid-run. Totals, points, heart rates, pauses and resumes are reloaded, and
        /// _lastLocation is rebuilt from the last stored point. The run comes back paused with the
        /// timer not started, so the duration only moves on once the user resumes through
        /// PauseActivity.
        /// </summary>
        private void RecoverRun()
        {
            ActivityInProgress activityInProgress = ActivityInProgressStorageManager.GetActivity(_user.Email);

            ActivityInProgressHelper helper = new ActivityInProgressHelper();

            _outdoorActivity = helper.ConvertActivityInProgressToActivityDTO(activityInProgress);

            _totalDistance = activityInProgress.TotalDistance;
            _duration = activityInProgress.TotalDuration;
            // The heart-rate sum is restored alongside the list, so the integer average in
            // UpdateAverageHeartrate continues from the stored readings.
            _totalHeartrate = ActivityInProgressStorageManager.GetHRSum(_user.Email);
            _currentHeartrate = ActivityInProgressStorageManager.GetLastHR(_user.Email);
            _pauses = ActivityInProgressStorageManager.GetPauses(_user.Email);
            _resumes = ActivityInProgressStorageManager.GetResumes(_user.Email);
            _averageSpeed = activityInProgress.AverageSpeed;
            _averagePace = activityInProgress.Pace;

            _locationPoints = ActivityInProgressStorageManager.GetAllPoints(_user.Email);
            _heartrates = ActivityInProgressStorageManager.GetAllHeartrates(_user.Email);
            _lastLocationPoint = ActivityInProgressStorageManager.GetLastLocationPoint(_user.Email);

            _averageHeartrate = (int)activityInProgress.AverageHeartRate;

            // The first location after recovery only sets a new reference point, so no distance is
            // added across the time the service was gone.
            _isFirstLocationPoint = true;
            _timeOfLastInsertedLocationPoint = ActivityInProgressStorageManager.GetLastLocationPointTime(_user.Email);

            _lastLocation = new Location(LocationManager.GpsProvider);
            _lastLocation.Longitude = _lastLocationPoint.Longitude;
            _lastLocation.Latitude = _lastLocationPoint.Latitude;

            _activityType = activityInProgress.ActivityType;

            if (_lapList == null)
            {
                _lapList = new List<LapDTO>();
            }

            // Equal counts mean the run was not paused when it was interrupted. A pause is then
            // added at the last stored point's time, so the gap counts as paused time. Example: 2
            // pauses and 2 resumes become 3 pauses, and the next resume closes the third.
            if(_pauses.Count == _resumes.Count)
            {
                _pauses.Add(_timeOfLastInsertedLocationPoint);
                ActivityInProgressStorageManager.InsertPause(_user.Email, 0, _timeOfLastInsertedLocationPoint);
                activityInProgress.PauseInCurrentLap += 1;
                ActivityInProgressStorageManager.UpdatePauseInCurrentLap(_user.Email, activityInProgress.PauseInCurrentLap);
            }

            // A recovered run always comes back paused and unlocked, with every static flag set as
            // if tracking had started and a location was found.
            _isLocked = false;
            _isPaused = true;
            _isRunning = true;
            IS_SERVICE_RUNNING = true;
            IS_ACTIVITY_PAUSED = true;
            IS_ACTIVITY_STARTED = true;
            IS_LOCATION_FOUND = true;

            // Passing true gives the notification the play/"Reprendre" button, matching the paused
            // state set above.
            var notification = BuildNotification(true);
            StartForeground(101, notification);



            // Not awaited; errors during reconnection are caught and dropped inside the method.
            AttemptReconnectBelt();
        }

        //bluetooth module to connect hr belt
        public void InitializeBluetoothBelt()
        {
            Crashlytics.Instance.Log("OnInitializeBTTracking");
            _adapter = CrossBluetoothLE.Current.Adapter;

            // Only the first connected device is used.
            if (_adapter.ConnectedDevices.Any())
            {
                SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
        }

        /// <summary>
        /// Looks up the services by their GUIDs, subscribes to the heart-rate characteristic and
        /// starts notifications. Any failure, such as a missing service, a missing characteristic
        /// or a null device, ends silently and leaves the run without belt data.
        /// </summary>
        private async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
                var heartRateServiceId = Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb");
                var batteryServiceId = Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb");

                var hrService = await device.GetServiceAsync(heartRateServiceId);
                var batService = await device.GetServiceAsync(batteryServiceId);


                //  Heart Rate
                var heartRateCharId = Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb");
                _hrChar = await hrService.GetCharacteristicAsync(heartRateCharId);
                // The handler is attached before StartUpdatesAsync so that no early notification
                // is missed.
                _hrChar.ValueUpdated += _hrChar_ValueUpdated;
                await _hrChar.StartUpdatesAsync();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Runs for each belt notification. It passes the second byte of the value on as the heart
        /// rate and, because data arrived, clears the three reconnect stage flags. A null or empty
        /// value is ignored.
        /// </summary>
        private void _hrChar_ValueUpdated(object sender, Plugin.BLE.Abstractions.EventArgs.CharacteristicUpdatedEventArgs e)
        {
            var bytes = _hrChar.Value;
            if (bytes == null || bytes.Length == 0) return;
            var output = new StringBuilder(bytes.Length);

            // Example: a value of {0x00, 0x48} gives "72 ", which UpdateHeartrateData parses to
            // 72; Convert.ToInt32 accepts the trailing space.
            output.Append(string.Format("{0} ", bytes[1]));

            UpdateHeartrateData(output.ToString());
            _isAttemptingToReconnect = false;
            _isAttemptingToReconnect2 = false;
            _isAttemptingToReconnect3 = false;
        }

        /// <summary>
        /// Marks heart rate as available on the first non-zero reading. A reading
        /// of 0 never replaces _currentHeartrate and is not shown. Parse errors are dropped.
        /// </summary>
        public void UpdateHeartrateData(string heartrate)
        {
            try
            {
                int hr = Convert.ToInt32(heartrate);
                var time = DateTime.Now;

                HeartRateDTO heartRate = new HeartRateDTO();
                heartRate.HeartRate = hr;
                // Keeps the local wall-clock ticks but with Unspecified kind, the same way every
                // other timestamp in this service is built.
                heartRate.Time = new DateTime(time.Ticks, DateTimeKind.Unspecified);

                if (heartRate.HeartRate != 0)
                {
                    _currentHeartrate = heartRate;
                    _isHeartrateAvailable = true;

                    _intent.PutExtra("Action", "UpdateHRUI");
                    _intent.PutExtra("HR", JsonConvert.SerializeObject(_currentHeartrate));
                    SendBroadcast(_intent);
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Reconnects to the belt whose id was last stored, then subscribes again through
        /// SearchForServicesAndCharacteristics. Failures such as no stored id, an id that is not a
        /// GUID or a connection error are swallowed, and no caller awaits the result.
        /// </summary>
        private async Task AttemptReconnectBelt()
        {
            try
            {
                // The old handler is detached first so the previous characteristic no longer feeds
                // readings once a new subscription is made.
                _hrChar.ValueUpdated -= _hrChar_ValueUpdated;
                string lastId = _storageManager.ReadLastBeltAdress(this);
                var guid = Guid.Parse(lastId);

                var device = await _adapter.ConnectToKnownDeviceAsync(guid);

                await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
            catch
            {

            }
        }

        /// <summary>
        /// With the countdown setting on, only the 10-second countdown starts here, and OnTimeEvent
        /// calls StartTracking when it reaches 0. Without it, tracking starts at once and the UI is
        /// told to switch to tracking.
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
                _timer.Start();
                StartTracking();
                _intent.PutExtra("Action", "StartTracking");
                SendBroadcast(_intent);
            }
        }

        /// <summary>
        /// Marks the run as active and unpaused, greets by voice if enabled and applies the
        /// screen-lock setting. It then clears previous values and stamps the start time.
        /// </summary>
        private void StartTracking()
        {
            _isRunning = true;
            _isPaused = false;

            if (_settings.Voice)
            {
                Speak(_resourceManager.GetString("app-tracking-welcomeMessage"));
            }

            if (_settings.Lock)
            {
                _isLocked = true;
            }
            else
            {
                _isLocked = false;
            }

            // The reset replaces _outdoorActivity with a new object, so StartTime must be set
            // after it or the value would be lost.
            ResetTrackingValues();
            _outdoorActivity.StartTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Clears duration, distance, speed and heart-rate sums, stored points and laps for a new
        /// run, and gives it a fresh ActivityDTO.
        /// </summary>
        private void ResetTrackingValues()
        {
            _duration = new TimeSpan(0, 0, 0);
            _outdoorActivity = new ActivityDTO();
            _locationPoints.Clear();
            _lapList = new List<LapDTO>();
            _averageSpeed = 0;
            _totalDistance = 0;
            _totalHeartrate = 0;
            _totalSpeed = 0;
        }

        /// <summary>
        /// No binding: clients reach the service only through start intents, broadcasts and the
        /// static flags.
        /// </summary>
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Dispatches on the intent's action string; a null intent, a null action or an unknown
        /// action does nothing. Most branches toggle state or forward to a helper. The return value
        /// asks Android to recreate the service after it is killed.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent != null)
            {
                if (intent.Action != null)
                {
                    if (intent.Action.Equals("MainAction"))
                    {
                        // Not awaited; the loop broadcasts CanStart once a location has been
                        // accepted.
                        WaitingForLocation();
                    }
                    else if (intent.Action.Equals("Start"))
                    {
                        // The run starts as a foreground service with a pause button, under id
                        // 101, which later notification updates replace.
                        Notification notification = BuildNotification(false);
                        StartForeground(101, notification);
                        StartRun();
                    }
                    else if (intent.Action.Equals("Pause"))
                    {
                        PauseActivity();
                        // PauseActivity toggles, so the flag and notification follow whatever
                        // state it left.
                        IS_ACTIVITY_PAUSED = _isPaused;
                        UpdateNotification(_isPaused);
                    }
                    else if (intent.Action.Equals("Stop"))
                    {
                        TerminateActivity();
                    }
                    else if (intent.Action.Equals("NewLap"))
                    {
                        NewLap();
                    }
                    else if (intent.Action.Equals("Recover"))
                    {
                        RecoverRun();
                    }
                    else if (intent.Action.Equals("ManualTracking"))
                    {
                        // Indoor runs end here, after the manual tracking screen returns the
                        // entered distance and optional heart-rate figures.
                        ReturnFromManualTracking(intent.GetDoubleExtra("distance", 0), intent.GetIntExtra("maxHR", 0), intent.GetIntExtra("avgHR", 0), intent.GetBooleanExtra("check", false));
                    }
                    else if (intent.Action.Equals("Indoor"))
                    {
                        // Indoor mode stops GPS entirely, so distance stays 0 and the timer, not
                        // OnLocationChanged, stores heart rates.
                        _locationManager.RemoveUpdates(this);
                        _indoor = true;
                    }
                    else if (intent.Action.Equals("Outdoor"))
                    {
                        // Switching back re-registers GPS with the same settings as OnCreate and
                        // waits again for a usable location before the UI may start.
                        _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);
                        _indoor = false;
                        WaitingForLocation();
                    }
                    else if (intent.Action.Equals("SendDataBack"))
                    {
                        // Replays the activity type, indoor flag, duration, instant values, race
                        // totals, a 101 accuracy and a lap refresh, one broadcast each. A newly
                        // opened screen can then redraw without waiting for new data.
                        if (_intent != null)
                        {
                            _intent.PutExtra("Action", "ChangeActivityType");
                            _intent.PutExtra("activityType", (int)_activityType);
                            _intent.PutExtra("indoor", _indoor);
                            SendBroadcast(_intent);

                            _intent.PutExtra("Action", "Duration");
                            _intent.PutExtra("duration", (int)_duration.TotalSeconds);
                            SendBroadcast(_intent);

                            _intent.PutExtra("Action", "UpdateInstants");
                            _intent.PutExtra("InstantSpeed", _lastSpeed);
                            _intent.PutExtra("InstantPace", _instantPace.Ticks);
                            SendBroadcast(_intent);

                            _intent.PutExtra("Action", "UpdateRaceData");
                            _intent.PutExtra("AverageSpeed", _averageSpeed);
                            _intent.PutExtra("TotalDistance", _totalDistance);
                            _intent.PutExtra("AveragePace", _averagePace.Ticks);
                            _intent.PutExtra("ElevationGain", _elevationGain);
                            _intent.PutExtra("ElevationLoss", _elevationLoss);
                            _intent.PutExtra("LastKMPace", _pacePerKm.Ticks);
                            _intent.PutExtra("LastLocationPoint", JsonConvert.SerializeObject(_lastLocationPoint));
                            SendBroadcast(_intent);

                            _intent.PutExtra("Action", "UpdateSattelite");
                            // 101 is the same accuracy value the service sends whenever a location
                            // is rejected or the signal is lost.
                            _intent.PutExtra("Accuracy", 101);
                            SendBroadcast(_intent);

                            _intent.PutExtra("Action", "UpdateLap");
				            SendBroadcast(_intent);
                        }
                    }
                    else if (intent.Action.Equals("LeaveTracking"))
                    {
                        // Leaves without saving: the service stops and the static flags and laps
                        // are reset, while in-progress storage keeps its data.
                        StopSelf();
                        IS_SERVICE_RUNNING = false;
                        IS_ACTIVITY_PAUSED = false;
                        IS_ACTIVITY_STARTED = false;
                        IS_LOCATION_FOUND = false;

                        if (_lapList != null)
                        {
                            _lapList.Clear();
                        }
                    }
                    else if (intent.Action.Equals("Cycling"))
                    {
                        _activityType = ActivityType.Cycling;
                    }
                    else if (intent.Action.Equals("Walking"))
                    {
                        _activityType = ActivityType.Walking;
                    }
                    else if (intent.Action.Equals("Running"))
                    {
                        _activityType = ActivityType.Running;
                    }
                    else if (intent.Action.Equals("Elliptical"))
                    {
                        _activityType = ActivityType.Elliptical;
                    }
                }
            }

            // Sticky means Android recreates the service after killing it and calls this again
            // with a null intent, which the null check turns into a no-op.
            return StartCommandResult.Sticky;
        }


        /// <summary>
        /// Toggles pause. Pausing records the time in memory and in storage (flag 0), stops the
        /// timer and marks the next location as a fresh start. Resuming records the resume (flag 1)
        /// and restarts the timer. Each pause is followed by at most one resume, which keeps the
        /// two lists index-aligned for CalculateTimeOfPause and NewLap.
        /// </summary>
        private void PauseActivity()
        {
            if (!_isPaused)
            {
                _pauses.Add(DateTime.Now);
                ActivityInProgressStorageManager.InsertPause(_user.Email, 0, null);
                _pausesInThisLap++;
                // After resuming, the first location only becomes the new reference point, so
                // distance covered while paused is not added.
                _isFirstLocationPoint = true;
                _timer.Stop();
                _isPaused = true;
                _intent.PutExtra("Action", "PauseUI");
                SendBroadcast(_intent);
            }
            else
            {
                _resumes.Add(DateTime.Now);
                ActivityInProgressStorageManager.InsertPause(_user.Email, 1, null);
                _isPaused = false;
                _timer.Start();
                _intent.PutExtra("Action", "ResumeUI");
                SendBroadcast(_intent);
            }
        }

        /// <summary>
        /// Polls every 500 ms until OnLocationChanged accepts a location, then lets the UI enable
        /// its start control. It is fire-and-forget and has no timeout.
        /// </summary>
        private async Task WaitingForLocation()
        {
            while(!_isLocationFound)
            {
                await Task.Delay(500);
            }

            IS_LOCATION_FOUND = true;
            _intent.PutExtra("Action", "CanStart");
            _intent.PutExtra("CanStart", true);
            SendBroadcast(_intent);
        }

        /// <summary>
        /// Builds the ongoing notification. Tapping it reopens TrackingActivity, and the two
        /// buttons send the Pause and Stop actions back to this service. The resume argument
        /// chooses between play/"Reprendre" and pause/"Pause"; the text shows the current duration.
        /// </summary>
        private Notification BuildNotification(bool resume)
        {
            Intent intentStackTracking = new Intent(this, typeof(LanneTra.Droid.Activities.TrackingActivity));
            intentStackTracking.SetAction("");
            intentStackTracking.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            PendingIntent pendingIntentTracking = PendingIntent.GetActivity(this, 0, intentStackTracking,0);
            Intent intentTogglePause = new Intent(this, typeof(RunningService));
            intentTogglePause.SetAction("Pause");
            // Both service PendingIntents use request code 0 but differ by action, so Android
            // keeps them apart.
            PendingIntent pendingIntentTogglePause = PendingIntent.GetService(this, 0, intentTogglePause, 0);

            Intent intentStop = new Intent(this, typeof(RunningService));
            intentStop.SetAction("Stop");
            PendingIntent pendingIntentStop = PendingIntent.GetService(this, 0, intentStop, 0);

            Notification notification = new Android.Support.V4.App.NotificationCompat.Builder(this)
                .SetContentTitle("Course libre Lannetra")
                .SetTicker(_duration.ToString("g"))
                .SetContentText(_duration.ToString("g"))
                .SetSmallIcon(Resource.Drawable.ic_logo)
                .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.gps_fix))
                .SetContentIntent(pendingIntentTracking)
                .SetOngoing(true)
                .AddAction(resume ? Resource.Drawable.play : Resource.Drawable.pause, resume ? "Reprendre" : "Pause", pendingIntentTogglePause)
                .AddAction(Resource.Drawable.stop, "Stop", pendingIntentStop)
                .Build();


            return notification;
        }

        /// <summary>
        /// Posting under 101, the foreground notification's id, replaces that notification in place
        /// instead of adding a second one.
        /// </summary>
        private void UpdateNotification(bool resume)
        {
            Notification notification = BuildNotification(resume);

            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.Notify(101, notification);
        }

        //region update chrono every second
        private void OnTimeEvent(object sender, ElapsedEventArgs e)
        {
           
            //doing a conuntdown before the beginning of the activity
            if (_isPreloading)
            {
                // Counts down from 10. The first tick broadcasts and speaks 9, and the tenth
                // speaks 0 and starts tracking, so the run begins about ten seconds after Start.
                _countDownDuration--;

                _intent.PutExtra("Action", "Countdown");
                _intent.PutExtra("Countdown", _countDownDuration);
                SendBroadcast(_intent);

                Speak(_countDownDuration.ToString());

                if (_countDownDuration <= 0)
                {
                    _isPreloading = false;
                    _isPreloaded = true;
                    StartTracking();
                    _intent.PutExtra("Action", "StartTracking");
                    SendBroadcast(_intent);
                }
            }

            else
            {
                //update the GPS signal icon to indicate lack of unsufficent connectivity
                if(DateTime.Now.Subtract(_lastGPSUpdateTime).TotalSeconds > 50 && !_isGPSSignalLost && !_indoor)
                {
                    // Outdoor only, and once per outage. More than 50 s without an accepted
                    // location sets the flag, shows the lost-signal icon and asks by voice whether
                    // to stop. OnLocationChanged clears the flag on the next accepted location
                    // while the run is active.
                    _isGPSSignalLost = true;
                    _intent.PutExtra("Action", "UpdateSattelite");
                    _intent.PutExtra("Accuracy", 101);
                    SendBroadcast(_intent);

                    _intent.PutExtra("Action", "GPSLost");
                    SendBroadcast(_intent);

                    SpeakForCountDown(_resourceManager.GetString("app-lostGPS-wantToStop", _cultureInfo));
                
                }

                //Update the duration shown on the screen
                if (!_pauses.Any())
                {
                    // Duration is wall time since the start minus all paused time. Example: a run
                    // started 30:00 ago with pauses of 2:00 and 3:00 gives 25:00.
                    _duration = DateTime.Now.Subtract(_outdoorActivity.StartTime);
                }
                else
                {
                   _timeOfPauses = CalculateTimeOfPause();
                    _duration = DateTime.Now.Subtract(_outdoorActivity.StartTime).Subtract(_timeOfPauses);
                }

                // The pause total is recomputed from the lists on every tick, so the field is
                // zeroed rather than kept between ticks.
                _timeOfPauses = new TimeSpan(0, 0, 0, 0, 0);

                // Drops days and milliseconds so the value moves in whole seconds; for example,
                // 0:25:03.740 becomes 0:25:03. The modulo checks below depend on these whole
                // seconds.
                _duration = new TimeSpan(0, _duration.Hours, _duration.Minutes, _duration.Seconds, 0);

                // Refreshes the notification's duration every second, always with the pause
                // button, because the timer runs only while the run is not paused.
                UpdateNotification(false);

                _intent.PutExtra("Action", "Duration");
                _intent.PutExtra("duration", (int)_duration.TotalSeconds);
                SendBroadcast(_intent);

                

                //speak every heartrateTime (-1 if want to stop)
                if (_settings.HeartrateTime != -1 && _isHeartrateAvailable && (int)_duration.TotalSeconds % (_settings.HeartrateTime+30) == 0)
                {
                    // Spoken every HeartrateTime + 30 seconds of duration. For example, 30 gives
                    // 0, 60, 120 s and so on. It fires only when a tick lands exactly on a
                    // multiple.
                    Speak(string.Format("{0} pulsations", _currentHeartrate.HeartRate));
                }

                //speak every durationTime (-1 if want to stop)
                if (_settings.DurationTime != -1 && (int)_duration.TotalSeconds % (_settings.DurationTime * 60) == 0 && (int)_duration.TotalSeconds != 0)
                {
                    // Spoken every DurationTime minutes of duration, skipping 0 s; for example, 5
                    // gives announcements at 300, 600 s and so on. Minutes are rounded by the "0"
                    // format, and only the opening phrase differs by activity type.
                    if (_activityType == ActivityType.Running)
                    {
                        Speak(string
                            .Format("{0} {1} {2}",
                            _resourceManager.GetString("app-tracking-speak-time1", _cultureInfo),
                            _duration.TotalMinutes.ToString("0"),
                            _resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)
                            ));
                    }
                    else if(_activityType == ActivityType.Cycling)
                    {
                        Speak(string
                            .Format("{0} {1} {2}",
                            _resourceManager.GetString("app-tracking-youBikeSince", _cultureInfo),
                            _duration.TotalMinutes.ToString("0"),
                            _resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)
                            ));
                    }
                    else if (_activityType == ActivityType.Walking)
                    {
                        Speak(string
                            .Format("{0} {1} {2}",
                            _resourceManager.GetString("app-tracking-youWalkSince", _cultureInfo),
                            _duration.TotalMinutes.ToString("0"),
                            _resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)
                            ));
                    }
                    else
                    {
                        Speak(string
                            .Format("{0} {1} {2}",
                            _resourceManager.GetString("app-tracking-yourAreActiveSince", _cultureInfo),
                            _duration.TotalMinutes.ToString("0"),
                            _resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)
                            ));
                    }
                }

                // Indoor runs have no GPS points to attach heart rates to, so on every even second
                // the current reading is stored and averaged instead.
                if (_indoor && (int)_duration.TotalSeconds % 2 == 0 && _isHeartrateAvailable)
                {
                    ActivityInProgressStorageManager.InsertHeartrate(_user.Email, _currentHeartrate);
                    _heartrates.Add(_currentHeartrate);
                    _totalHeartrate += _currentHeartrate.HeartRate;
                    UpdateAverageHeartrate();
                }
            }
           
            

            
        }

        /// <summary>
        /// Sums resume minus pause for each index, so it needs at least as many resumes as pauses.
        /// It is called only from the timer, which PauseActivity stops on each pause and restarts
        /// after adding the matching resume.
        /// </summary>
        private TimeSpan CalculateTimeOfPause()
        {
            TimeSpan timeOfPauses = new TimeSpan();
            //we loop on every pauses, calculate the duration between pause and resume
            // and add it to the total duration of pause
           
                for (int i = 0; i < _pauses.Count; i++)
                {
                    timeOfPauses += _resumes[i].Subtract(_pauses[i]);
                }
            
            return timeOfPauses;
        }

       
        /// <summary>
        /// Handles each location update for outdoor tracking. Every location is reported to the UI
        /// for the accuracy icon, but only those with an accuracy of at most _locationAccuracy
        /// metres are used. While the run is active and unpaused, a usable location may become a
        /// stored point, which updates heart rate, distance, pace, elevation, the UI and the
        /// in-progress copy. Before the start it only positions the map, and unusable locations
        /// feed the GPS-lost logic.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            TimeSpan timeFromLastPointInsert = new TimeSpan();
            double distanceFromLastPoint = 0;

            if (location != null)
            {
                BugfenderService.LogDebug("Location", "Location accuracy is " + location.Accuracy.ToString("f1"));
                _intent.PutExtra("Action", "UpdateSattelite");
                _intent.PutExtra("Accuracy", (int)location.Accuracy);
                SendBroadcast(_intent);
            }

            if (location != null && location.HasAccuracy && location.Accuracy <= _locationAccuracy)
            {
                _lastGPSUpdateTime = DateTime.Now;

                if (_isRunning && !_isPaused)
                {
                    _isGPSSignalLost = false;
                    // Instant speed and pace are recomputed from stored points on every usable
                    // location, even one that will not itself be stored.
                    if (!_isFirstLocationPoint)
                    {

                        timeFromLastPointInsert = DateTime.Now.Subtract(_timeOfLastInsertedLocationPoint);
                        // Distance in metres from the last stored point rather than the previous
                        // location, so slow movement adds up until it passes 5 m.
                        distanceFromLastPoint = _lastLocation.DistanceTo(location);
                        UpdateInstantSpeed();
                        UpdateInstantPace();
                        _previousGeneralLocation = location;

                        _intent.PutExtra("Action", "UpdateInstants");
                        _intent.PutExtra("InstantSpeed", _lastSpeed);
                        _intent.PutExtra("InstantPace", _instantPace.Ticks);
                        SendBroadcast(_intent);

                      
                    }
                    else
                    {

                        _previousGeneralLocation = location;
                    }
                    // A point is stored on the first location, when more than SecondsForGPS
                    // seconds have passed since the last one, or when the user moved at least 5 m.
                    // Example with SecondsForGPS 5: a location 3 m away after 2 s is skipped, and
                    // one 6 m away after 2 s is stored.
                    if (_isFirstLocationPoint || timeFromLastPointInsert.TotalSeconds > _settings.SecondsForGPS || distanceFromLastPoint >= 5) //on insert une nouvelle location point que si le temps est suffusant
                    {
                        // on ne sauvegarde le previous que quand il y a eu un mouvement
                        _previousLocation = _lastLocation;
                        // Moves _lastLocation forward and builds the DTO that is stored and sent
                        // to the UI.
                        UpdateLastLocation(location);
                        _locationPoints.Add(_lastLocationPoint);
                        ActivityInProgressStorageManager.InsertLocationPoint(_user.Email, _lastLocationPoint);
                        _timeOfLastInsertedLocationPoint = DateTime.Now;

                        // A heart rate is stored with each point, and the age of the last reading
                        // then drives the belt recovery stages.
                        if (_isHeartrateAvailable)
                        {
                            _heartrates.Add(_currentHeartrate);
                            ActivityInProgressStorageManager.InsertHeartrate(_user.Email, _currentHeartrate);
                            _totalHeartrate += _currentHeartrate.HeartRate;
                            // Staged recovery keyed on the age of the last reading. Past 10 s and
                            // 40 s there is a silent reconnect, and past 20 s a spoken warning
                            // plus a reconnect, each once per silence. These checks run only when
                            // a point is stored, so the real timing depends on how often points
                            // are stored.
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

                                    SpeakForCountDown(_resourceManager.GetString("app-speak-hrLost", _cultureInfo));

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

                            // After more than 80 s without a reading, heart rate is dropped for
                            // the run so far: stored and in-memory readings, the sum and the
                            // average are cleared. A later reading makes heart rate available
                            // again, and the average restarts from it.
                            if (DateTime.Now.Subtract(_currentHeartrate.Time).TotalSeconds > 80)
                            {
                                _isHeartrateAvailable = false;
                                ActivityInProgressStorageManager.DeleteAllHR(_user.Email);
                                _heartrates.Clear();
                                _totalHeartrate = 0;
                                _averageHeartrate = 0;
                                _currentHeartrate = null;
                            }

                            UpdateAverageHeartrate();
                        }

                        // Statistics need a previous stored point, so the first point only seeds
                        // state. UpdateAveragePace, the elevation methods and UpdatePacePerKm run
                        // before UpdateTotalDistance, so average pace uses the total from before
                        // this segment, while UpdateAverageSpeed sees the new total.
                        if (!_isFirstLocationPoint)
                        {
                            UpdateAveragePace();
                            UpdateElevationGain();
                            UpdateElevationLoss();
                            UpdatePacePerKm();
                            UpdateTotalDistance();
                            UpdateAverageSpeed();
                            UpdateUI();
                            InitializeOutdoorActivity();

                            ActivityInProgressStorageManager.UpdateActivity(_user.Email, _outdoorActivity);
                        }
                    }

                    // Cleared only in the active branch; PauseActivity sets it again on each
                    // pause.
                    _isFirstLocationPoint = false;
                }
                else if (_isFirstLocationPoint)
                {
                    // Before the start, or while paused, the location only becomes the reference
                    // point, so after a resume distance is measured from where the user is. The
                    // map is centred only when not paused.
                    UpdateLastLocation(location);
                    if (!_isPaused)
                    {
                        _intent.PutExtra("Action", "SetMapPosition");
                        _intent.PutExtra("Location", location);
                        SendBroadcast(_intent);
                    }
                }
                // Any usable location, whether the run is active or not, ends the
                // WaitingForLocation loop.
                _isLocationFound = true;
            }
            else
            {
                // Null or too inaccurate location. Indoors nothing happens. Outdoors the icon
                // shows the bad signal. During a run, paused or not, the 50 s lost-signal check
                // applies; before the run, the start control is disabled again and a new wait loop
                // begins.
                if(!_indoor)
                {
                    _intent.PutExtra("Action", "UpdateSattelite");
                    _intent.PutExtra("Accuracy", 101);
                   SendBroadcast(_intent);

                    if(_isRunning)
                    {
                        if (DateTime.Now.Subtract(_lastGPSUpdateTime).TotalSeconds > 50 && !_isGPSSignalLost)
                        {
                            _isGPSSignalLost = true;

                            _intent.PutExtra("Action", "GPSLost");
                            SendBroadcast(_intent);

                            SpeakForCountDown(_resourceManager.GetString("app-lostGPS-wantToStop", _cultureInfo));
                        }
                    }
                    else
                    {
                        _isLocationFound = false;
                        _intent.PutExtra("Action", "CanStart");
                        _intent.PutExtra("CanStart",false);
                        SendBroadcast(_intent);
                        WaitingForLocation();
                    }

                }
            }

        }

        //region calculate the data
        private void UpdateUI()
        {
            // Sends the race totals in one broadcast: paces go as TimeSpan ticks and the last
            // point as JSON.
            _intent.PutExtra("Action", "UpdateRaceData");
            _intent.PutExtra("AverageSpeed", _averageSpeed);
            _intent.PutExtra("TotalDistance", _totalDistance);
            _intent.PutExtra("AveragePace", _averagePace.Ticks);
            _intent.PutExtra("ElevationGain", _elevationGain);
            _intent.PutExtra("ElevationLoss", _elevationLoss);
            _intent.PutExtra("LastKMPace", _pacePerKm.Ticks);
            _intent.PutExtra("LastLocationPoint", JsonConvert.SerializeObject(_lastLocationPoint));
            SendBroadcast(_intent);
        }

        //initialise the data of the activity
        //if the activity is indoor, the gps wont be used
        //if the activity is outdoor, gps will be used
        private void InitializeOutdoorActivity()
        {
            // Copies the current totals into _outdoorActivity so that the in-progress copy and the
            // final save share one shape. Exceptions are recorded to Crashlytics and otherwise
            // ignored, so a failure leaves the later fields unset.
            Crashlytics.Instance.Log("OnInitializeActivityTracking");

            try
            {
                //UPDATE WITH ALL THE VALUES UPDATES
                _outdoorActivity.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                _outdoorActivity.ActivityType = _activityType;
                _outdoorActivity.FieldType = _indoor ? FieldType.Indoor : FieldType.Outdoor;
                _outdoorActivity.TotalDuration = _duration;
                _outdoorActivity.TotalDistance = _totalDistance;
                _outdoorActivity.AverageSpeed = _averageSpeed;
                _outdoorActivity.LocationPoints = _locationPoints;
                _outdoorActivity.HeartRates = _heartrates;
                _outdoorActivity.AppVersion = "Android - " + PackageManager.GetPackageInfo(PackageName, 0).VersionName;
                _outdoorActivity.AverageHeartRate = _averageHeartrate;

                if (_locationPoints != null && _locationPoints.Any())
                {
                    // MaxSpeed is the largest instant speed stored on a point, in the same unit as
                    // _lastSpeed.
                    _outdoorActivity.MaxSpeed = _locationPoints.Max(r => r.Speed);
                }

                if (_heartrates != null && _heartrates.Any())
                {
                    _outdoorActivity.MaxHeartRate = _heartrates.Max(h => h.HeartRate);
                }

                // Calories need a known weight; with a weight of 0 the field keeps its previous
                // value.
                if (_user != null && _user.Weight != 0)
                {
                    _outdoorActivity.KiloCalories = _calories.CalculateCalories(_outdoorActivity, _user.Weight);
                }

                _outdoorActivity.Pace = _averagePace;
                _outdoorActivity.ElevationGain = _elevationGain;
                _outdoorActivity.ElevationLoss = _elevationLoss;

                _outdoorActivity.IsSynced = false;
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }
            
        }

        /// <summary>
        /// Distance in km divided by duration in hours; for example, 5 km in 0:30:00 gives 10 km/h.
        /// Below 10 m the old value is kept.
        /// </summary>
        private void UpdateAverageSpeed()
        {
            if (_totalDistance >= 0.01)
            {
                _averageSpeed = _totalDistance / _duration.TotalHours;
            }
        }

        /// <summary>
        /// Adds the segment between the two last stored points, converted from metres to
        /// kilometres. It speaks a summary each time another 1000 m has been covered since the last
        /// announcement.
        /// </summary>
        private void UpdateTotalDistance()
        {
            double distanceFromLastPoint = Convert.ToDouble(_previousLocation.DistanceTo(_lastLocation) / 1000);

            _totalDistance += distanceFromLastPoint;
            
            // Example: with 1010 m at the last announcement, a total of 2.03 km gives 2030 − 1010
            // = 1020 ≥ 1000, so it speaks and stores 2030, and the next announcement waits for
            // 3030 m. Indoor runs, and runs with DistanceAndPace switched off, stay silent.
            if (_settings.DistanceAndPace && !_indoor && (_totalDistance * 1000) - _meterForPace >= 1000)
            {
                if (_activityType == ActivityType.Cycling)
                {
                    Speak(string.Format("{0} {1} {2} {3}", _totalDistance.ToString("###"), "kilomètres parcourus à une vitesse moyenne de", _averageSpeed.ToString("F1"), _resourceManager.GetString("app-freeRunSummary-summaryText4", _cultureInfo)));
                    _meterForPace = _totalDistance * 1000;
                }
                else
                {
                    // The spoken pace is the overall average. For example, 12:00 over 2.03 km is
                    // about 5.91 min, read as 5 minutes 54 seconds.
                    TimeSpan averagePace = TimeSpan.FromMinutes(_duration.TotalMinutes / _totalDistance);
                    var tpMinutes = averagePace.Minutes;
                    var tpSeconds = averagePace.Seconds;

                    Speak(string
                        .Format("{0} {1} {2} {3} {4} {5}",
                        _totalDistance.ToString("###"),
                        _resourceManager.GetString("app-tracking-speak-pace1", _cultureInfo),
                        tpMinutes,
                        _resourceManager.GetString("app-tracking-speak-pace2", _cultureInfo),
                        tpSeconds,
                        _resourceManager.GetString("app-tracking-speak-pace3", _cultureInfo)
                        ));

                    _meterForPace = _totalDistance * 1000;
                }
            }
        }


        //fonction to calculate the total_pace_last_KM
        public void UpdatePacePerKm()
        {
            // Measures the same segment as UpdateTotalDistance. Once a full kilometre has built
            // up, it sets the last-kilometre pace from the time since the previous kilometre mark.
            double distanceFromLastPoint = Convert.ToDouble(_previousLocation.DistanceTo(_lastLocation) / 1000);

            _totalDistanceForPacePerKm += distanceFromLastPoint;

            if (_totalDistanceForPacePerKm >= 1)
            {
                //time for activity per km

                if (_stopTimeOfLastKm != _zeroDateTime)
                {
                    // Example: 1.004 km in 5:30 since the previous mark gives 5.5 / 1.004 ≈ 5.48
                    // min/km.
                    TimeSpan durationSinceLastKm = DateTime.Now.Subtract(_stopTimeOfLastKm);
                    double paceMinutes = durationSinceLastKm.TotalMinutes / _totalDistanceForPacePerKm;

                    if (!Double.IsInfinity(paceMinutes) && !Double.IsNaN(paceMinutes))
                    {
                        _pacePerKm = TimeSpan.FromMinutes(paceMinutes);
                    }
                }
                else
                {
                    // For the first kilometre there is no mark yet, so the total duration is used
                    // instead.
                    double paceMinutes = _duration.TotalMinutes / _totalDistanceForPacePerKm;
                    if (!Double.IsInfinity(paceMinutes) && !Double.IsNaN(paceMinutes))
                    {
                        _pacePerKm = TimeSpan.FromMinutes(paceMinutes);
                    }
                }

                // Any distance beyond 1 km is dropped, and the kilometre clock restarts now.
                _totalDistanceForPacePerKm = 0;
                _stopTimeOfLastKm = DateTime.Now;
            }
        }

        /// <summary>
        /// Adds a rise only when the point is at least 0.7 m above the reference, and only then
        /// moves the reference. A slow climb of 0.4 m then 0.4 m therefore counts 0.8 m at the
        /// second point, while smaller wobbles count nothing.
        /// </summary>
        public void UpdateElevationGain()
        {
            if (_lastAltitude == -500)
            {
                _lastAltitude = _lastLocationPoint.Altitude;
            }

            //calculer l'élévation
            if (_lastAltitude < _lastLocationPoint.Altitude)
            {
                //corrige le petit bug à l'arrêt
                if (_lastLocationPoint.Altitude - _lastAltitude >= 0.7)
                {
                    _elevationGain += (_lastLocationPoint.Altitude - _lastAltitude);
                    _lastAltitude = _lastLocationPoint.Altitude;
                }
            }
        }

        /// <summary>
        /// Mirror of UpdateElevationGain for descents, with the same 0.7 m step and the same shared
        /// reference. Because gain runs first, each point can move the reference in at most one of
        /// the two methods.
        /// </summary>
        public void UpdateElevationLoss()
        {
            if (_lastAltitude == -500)
            {
                _lastAltitude = _lastLocationPoint.Altitude;
            }

            //calculer l'élévation
            if (_lastAltitude > _lastLocationPoint.Altitude)
            {
                if (_lastAltitude - _lastLocationPoint.Altitude >= 0.7)
                {
                    _elevationLoss += (_lastAltitude - _lastLocationPoint.Altitude);
                    _lastAltitude = _lastLocationPoint.Altitude;
                }
            }
        }

        /// <summary>
        /// Minutes per kilometre over the whole run; for example, 30 min over 5 km gives 6:00. It
        /// is skipped below 10 m and for non-finite results.
        /// </summary>
        public void UpdateAveragePace()
        {
            //temps moyen par distance
            if (_totalDistance >= 0.01)
            {
                double tpMinutes = _duration.TotalMinutes / _totalDistance;
                if (!Double.IsInfinity(tpMinutes) && !Double.IsNaN(tpMinutes))
                {
                    _averagePace = TimeSpan.FromMinutes(tpMinutes);
                }
            }
        }

        private void UpdateAverageHeartrate()
        {
            int numberHeartrate = _heartrates.Count;

            if (numberHeartrate > 0)
            {
                // Integer division truncates; for example, a sum of 905 over 6 readings gives 150.
                _averageHeartrate = _totalHeartrate / numberHeartrate;

                _intent.PutExtra("Action", "UpdateAvgHR");
                _intent.PutExtra("HR", _averageHeartrate);
                SendBroadcast(_intent);
            }
        }

        //region GPS functions

        private void UpdateLastLocation(Location location)
        {
            // Keeps the raw Location for distance maths and a DTO for storage and the UI.
            _lastLocation = location;
            _lastLocationPoint = ConvertLocationToLocationDTO(location);
        }

        /// <summary>
        /// Builds a stored point from the location plus values held by this service: the latest
        /// instant speed, the current local time and the battery level.
        /// </summary>
        private LocationPointDTO ConvertLocationToLocationDTO(Location location)
        {
            LocationPointDTO point = new LocationPointDTO();
            point.Latitude = location.Latitude;
            point.Longitude = location.Longitude;
            // _lastSpeed was recomputed earlier in the same OnLocationChanged call, before this
            // point joined the list.
            point.Speed = _lastSpeed;
            point.Altitude = location.Altitude;
            point.Time = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
            point.HorizontalAccuracy = location.Accuracy;
            point.BatteryLevel = GetBatteryLevel();

            return point;
        }

        /// <summary>
        /// Registering a null receiver for the battery-changed broadcast returns its last sticky
        /// intent. The result is a fraction from 0 to 1; for example, level 45 of scale 100 gives
        /// 0.45.
        /// </summary>
        private float GetBatteryLevel()
        {
            IntentFilter ifilter = new IntentFilter(Intent.ActionBatteryChanged);
            Intent batteryStatus = RegisterReceiver(null, ifilter);
            int level = batteryStatus.GetIntExtra("level", -1);
            int scale = batteryStatus.GetIntExtra("scale", -1);

            return level / (float)scale;
        }

        /// <summary>
        /// Turns km/h into minutes per km, so 12 km/h gives 5:00. A speed of 0 gives infinity, in
        /// which case the previous pace is kept.
        /// </summary>
        public void UpdateInstantPace()
        {

            double tpMinutes = 60 / _lastSpeed;
            if (!Double.IsInfinity(tpMinutes) && !Double.IsNaN(tpMinutes))
            {
                _instantPace = TimeSpan.FromMinutes(tpMinutes);
            }
        }

        /// <summary>
        /// Speed over a recent window. It sums the distances between consecutive stored points no
        /// older than the window and divides by the hours between the first and last of them. Fewer
        /// than two points give 0, and errors are logged while the old value is kept.
        /// </summary>
        public void UpdateInstantSpeed()
        {
            try
            {
                double totalDistance = 0;
                int seconds = 15;

                // The window is 15 s unless the setting is 10 s or more.
                if (_settings.SecondsForInstantSpeed >= 10)
                {
                    seconds = _settings.SecondsForInstantSpeed;
                }


                List<LocationPointDTO> locationPoints = _locationPoints.Where(a => a.Time >= DateTime.Now.AddSeconds(-seconds)).ToList();

                if (locationPoints.Count > 1)
                {

                    TimeSpan timespan = locationPoints.LastOrDefault().Time.Subtract(locationPoints.FirstOrDefault().Time);

                    for (int i = 0; i < locationPoints.Count - 1; i++)
                    {
                        totalDistance += DistanceCalculation.Distance(
                            locationPoints[i].Latitude, locationPoints[i].Longitude,
                            locationPoints[i + 1].Latitude, locationPoints[i + 1].Longitude,
                            'K');
                    }

                    // Example: points spanning 10 s and covering 0.03 km in total give 0.03 / (10
                    // / 3600) = 10.8 km/h.
                    _lastSpeed = totalDistance / timespan.TotalHours;

                    BugfenderService.LogDebug("Calculation", "Calculated speed is " + _lastSpeed.ToString("f1"));
                }
                else
                {
                    _lastSpeed = 0;
                }
            }
            catch (Exception e)
            {
                BugfenderService.LogError("Calculation", "Error calculating instant speed: " + e.Message);
                Crashlytics.Instance.RecordException(e);
            }

        }

        //function in the service
        //triggered by the system if the activity is terminated before the end
        //triggered if user wants to stop the activity before the end
        private void TerminateActivity()
        {
            // Ends the run: stops the timer, takes a final snapshot and attaches the laps. Outdoor
            // runs are saved, sent and shown in the summary here. Indoor runs are handed to the
            // manual tracking screen and finished later in ReturnFromManualTracking. In both cases
            // the in-progress copy is deleted, so RecoverRun cannot bring this run back.
            Crashlytics.Instance.Log("OnTerminateTracking");

            try
            {
                _isRunning = false;
                _timer.Stop();

                //UPDATE INDOOR TRACKING DATA
                InitializeOutdoorActivity();

                if (!_indoor)
                {
                    _outdoorActivity.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);
                }


                _outdoorActivity.Laps = _lapList;
                if (_outdoorActivity.Laps != null && _outdoorActivity.Laps.Any())
                {
                    // While running, the lap list is newest first, because NewLap inserts at index
                    // 0.
                    _outdoorActivity.Laps.Reverse();
                }

                if (!_indoor)
                {
                    _storageManager.SaveActivity(ApplicationContext, _outdoorActivity);

                    _storageManager
                        .SaveActivityTemp(this, JsonConvert.SerializeObject(_outdoorActivity));

                    // Not awaited; on this path, its finally block is what stops the service.
                    SaveFreeRunAsync();

                    // The summary screen reads the activity from this static field, which is set
                    // before the screen starts.
                    FreeRunSummaryActivity._outdoorActivity = _outdoorActivity;
                    Intent freeRunSummaryActivity = new Intent(this.Application, typeof(FreeRunSummaryActivity));
                    freeRunSummaryActivity.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.TaskOnHome);
                    StartActivity(freeRunSummaryActivity);
                }
                else
                {
                    _intent.PutExtra("Action", "GoToManualTracking");
                    SendBroadcast(_intent);
                }


                ActivityInProgressStorageManager.DeleteAllData(_user.Email);
            
            }
            catch (Exception e)
            {
                // On failure the run is abandoned: the service stops and the flags and laps are
                // reset, with no summary screen.
                Crashlytics.Instance.RecordException(e);
                StopForeground(true);
                StopSelf();
                IS_SERVICE_RUNNING = false;
                IS_ACTIVITY_PAUSED = false;
                IS_ACTIVITY_STARTED = false;
                IS_LOCATION_FOUND = false;

                if (_lapList != null)
                {
                    _lapList.Clear();
                }
            }
        }

        /// <summary>
        /// Completes an indoor run with the distance the user entered. Speed and pace come from the
        /// stored duration; for example, 8 km over 0:40:00 gives 12 km/h and 5:00 per km, while a
        /// distance of 0 leaves the pace unchanged. It then saves, sends and shows the summary like
        /// the outdoor path.
        /// </summary>
        public void ReturnFromManualTracking(double distance, int maxHR, int avgHR, bool check)
        {
            _outdoorActivity.TotalDistance = distance;
            _outdoorActivity.AverageSpeed = distance / _outdoorActivity.TotalDuration.TotalHours;

            double paceMinutes = _outdoorActivity.TotalDuration.TotalMinutes / distance;
            if (!Double.IsInfinity(paceMinutes) && !Double.IsNaN(paceMinutes))
            {
                _outdoorActivity.Pace = TimeSpan.FromMinutes(paceMinutes);
            }

            // Typed heart-rate values are used only when the check flag is true and no belt
            // readings were recorded.
            if ((_outdoorActivity.HeartRates == null || !_outdoorActivity.HeartRates.Any())
                && check == true)
            {
                _outdoorActivity.MaxHeartRate = maxHR;
                _outdoorActivity.AverageHeartRate = avgHR;
            }

            if (_user != null && _user.Weight != 0)
            {
                _outdoorActivity.KiloCalories = _calories.CalculateCalories(_outdoorActivity, _user.Weight);
            }

            _storageManager.SaveActivity(this, _outdoorActivity);

            SaveFreeRunAsync();

            _storageManager.SaveActivityTemp(this, JsonConvert.SerializeObject(_outdoorActivity));

            FreeRunSummaryActivity._outdoorActivity = _outdoorActivity;
            Intent freeRunSummaryActivity = new Intent(this.Application, typeof(FreeRunSummaryActivity));
            freeRunSummaryActivity.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.TaskOnHome);
            StartActivity(freeRunSummaryActivity);
        }

        /// <summary>
        /// Waits 500 ms, then sends the activity as JSON. On success it stores the returned id and
        /// fit points and saves again as synced; on failure the unsynced local copy remains. In
        /// both cases the finally block stops the service and resets the static flags.
        /// </summary>
        private async Task SaveFreeRunAsync() 
        {
            Crashlytics.Instance.Log("OnSaveFreeRunTracking");
            await Task.Delay(500);
            string token = _storageManager.ReadToken(ApplicationContext);
            try
            {
                var sentActivity = await RequestsSingleton.Instance.SendActivity(this,JsonConvert.SerializeObject(_outdoorActivity));

                _outdoorActivity.Id = sentActivity.Id;
                _outdoorActivity.SessionFitPoints = sentActivity.SessionFitPoints;
                _outdoorActivity.IsSynced = true;
                _storageManager.SaveActivity(ApplicationContext, _outdoorActivity);
            }
            catch(Exception)
            {
                
            }
            finally
            {
                StopForeground(true);
                StopSelf();
                IS_SERVICE_RUNNING = false;
                IS_ACTIVITY_PAUSED = false;
                IS_ACTIVITY_STARTED = false;
                IS_LOCATION_FOUND = false;

                if (_lapList != null)
                {
                    _lapList.Clear();
                }
            }
        }

        //function to create a new lap.

        public void NewLap()
        {
            // Puts the newest lap first, because the new lap's start is taken from the first
            // entry's stop time.
            if (_lapList.Any())
                _lapList = _lapList.OrderByDescending(o => o.StartTime)
                                   .ToList();

            TimeSpan timeOfPauses = new TimeSpan(0, 0, 0, 0, 0);

            // With stored GPS points the lap gets distance, speed, pace and elevation; without any
            // (indoor) it gets only duration and heart rate.
            if (_outdoorActivity.LocationPoints != null && _outdoorActivity.LocationPoints.Any())
            {
                LapDTO lap = new LapDTO();
                lap.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                if (!_lapList.Any())
                {
                    lap.StartTime = _outdoorActivity.StartTime;
                }
                else
                {
                    lap.StartTime = _lapList.FirstOrDefault().StopTime;
                }

                //duration

                if (!_pauses.Any() && _pausesInThisLap == 0)
                {
                    lap.TotalDuration = lap.StopTime.Subtract(lap.StartTime);
                }
                else
                {
                    // Only this lap's pauses are subtracted, taken from the end of _pauses; a
                    // pause that is still open uses now. Example: 3 pauses overall with 2 in this
                    // lap gives indexes 2 and 1.
                    for (int i = _pauses.Count - 1; i >= _pauses.Count - _pausesInThisLap; i--)
                    {
                        timeOfPauses += (i < _resumes.Count ? _resumes[i] : DateTime.Now).Subtract(_pauses[i]);
                    }

                    lap.TotalDuration = DateTime.Now.Subtract(lap.StartTime).Subtract(timeOfPauses);
                }


                //distance
                double totalDistance = _totalDistance;
                // Lap distance is the run total minus all earlier laps; for example, 6.2 km total
                // with laps of 2.0 and 3.1 km gives 1.1 km.
                foreach (LapDTO lapDTO in _lapList)
                {
                    totalDistance -= lapDTO.TotalDistance;
                }
                lap.TotalDistance = totalDistance;

                //averagespeed
                lap.AverageSpeed = lap.TotalDistance / lap.TotalDuration.TotalHours;

                //averageheartrate
                if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
                {
                    lap.AverageHeartRate = _lapCalculation.CalculateAverageHeartrateForLap(_outdoorActivity.HeartRates, lap.StartTime, lap.StopTime);
                }

                //maxspeed
                lap.MaxSpeed = _lapCalculation.CalculateMaxSpeedForLap(_outdoorActivity.LocationPoints, lap.StartTime, lap.StopTime);

                //maxheartrate
                if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
                {
                    lap.MaxHeartRate = _lapCalculation.CalculateMaxHeartrateForLap(_outdoorActivity.HeartRates, lap.StartTime, lap.StopTime);
                }

                //pace

                lap.Pace = _lapCalculation.CalculatePaceForLap(lap.TotalDistance, lap.TotalDuration);


                //elevation gain
                lap.ElevationGain = _lapCalculation.CalculateElevationGainForLap(_outdoorActivity.LocationPoints, lap.StartTime, lap.StopTime);


                //elevation loss 
                lap.ElevationLoss = _lapCalculation.CalculateElevationLossForLap(_outdoorActivity.LocationPoints, lap.StartTime, lap.StopTime);

                // Pauses counted from here on belong to the next lap.
                _pausesInThisLap = 0;




                // Inserting at the front keeps the list newest first. The broadcast carries no lap
                // data, so the UI rereads the static list.
                _lapList.Insert(0, lap);
                _intent.PutExtra("Action", "UpdateLap");
                SendBroadcast(_intent);
            }
            else
            {
                LapDTO lap = new LapDTO();
                lap.StopTime = new DateTime(DateTime.Now.Ticks, DateTimeKind.Unspecified);

                if (!_lapList.Any())
                {
                    lap.StartTime = _outdoorActivity.StartTime;
                }
                else
                {
                    lap.StartTime = _lapList.FirstOrDefault().StopTime;
                }

                //duration
                TimeSpan time = _duration;
                // Indoor lap duration is the displayed duration minus the earlier laps, so paused
                // time is already excluded.
                foreach (LapDTO lapDTO in _lapList)
                {
                    time -= lapDTO.TotalDuration;
                }
                lap.TotalDuration = time;

                //averageheartrate
                if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
                {
                    lap.AverageHeartRate = _lapCalculation.CalculateAverageHeartrateForLap(_outdoorActivity.HeartRates, lap.StartTime, lap.StopTime);
                }


                //maxheartrate
                if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
                {
                    lap.MaxHeartRate = _lapCalculation.CalculateMaxHeartrateForLap(_outdoorActivity.HeartRates, lap.StartTime, lap.StopTime);
                }


                _lapList.Insert(0, lap);
				_intent.PutExtra("Action", "UpdateLap");
				SendBroadcast(_intent);
            }


           

        }




        //function for any where the service can be stopped
        public override void OnDestroy()
        {
            // Releases the belt subscription, GPS updates, speech engine and timer, null-checking
            // each one. StopUpdatesAsync is started but not awaited.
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

            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
            }

            base.OnDestroy();
        }

        //fonctions gps

        public void OnProviderDisabled(string provider)
        {

        }

        /// <summary>
        /// Provider and status changes are not used; signal loss is judged only from the time since
        /// the last usable location.
        /// </summary>
        public void OnProviderEnabled(string provider)
        {

        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {

        }

        /// <summary>
        /// The utterance listener is attached only when the engine reports success.
        /// </summary>
        public void OnInit([GeneratedEnum] OperationResult status)
        {
            if (status == OperationResult.Success)
            {


                _speaker.SetOnUtteranceProgressListener(new MyUtteranceProgressListener(this));

            }
        }

        /// <summary>
        /// Bridges speech callbacks to the service so audio focus is released after each finished
        /// utterance; the start and error callbacks do nothing.
        /// </summary>
        public class MyUtteranceProgressListener : UtteranceProgressListener
        {
            private RunningService _parent;
           
            public MyUtteranceProgressListener(RunningService parent)
            {
               
                _parent = parent;
            }

            public override void OnDone(string utteranceId)
            {
                _parent.AbandonAudioFocus();
            }

            public override void OnError(string utteranceId)
            {
               
            }

            public override void OnStart(string utteranceId)
            {
               
            }

        }

        /// <summary>
        /// Queues text after anything already being spoken and asks other audio to duck meanwhile;
        /// if focus is refused, nothing is said. The language follows the two-letter code of the
        /// culture chosen in OnCreate.
        /// </summary>
        public void Speak(string text)
        {
          if (_am.RequestAudioFocus(null, Stream.Music, AudioFocus.GainTransientMayDuck) == AudioFocusRequest.Granted)
            {
                Dictionary<string, string> speechParams = new Dictionary<string, string>();
                speechParams.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");


                Java.Util.Locale locale = new Java.Util.Locale(_cultureInfo.TwoLetterISOLanguageName);
                _speaker.SetLanguage(locale);
                BugfenderService.LogDebug("Voice", text);
                _speaker.Speak(text, QueueMode.Add, speechParams);
            }
        }

        /// <summary>
        /// Same as Speak, but Flush drops current and queued speech so that GPS-lost and
        /// heart-rate-lost messages are heard at once.
        /// </summary>
        public void SpeakForCountDown(string text)
        {
            if (_am.RequestAudioFocus(null, Stream.Music, AudioFocus.GainTransientMayDuck) == AudioFocusRequest.Granted)
            {
                Dictionary<string, string> speechParams = new Dictionary<string, string>();
                speechParams.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");


                Java.Util.Locale locale = new Java.Util.Locale(_cultureInfo.TwoLetterISOLanguageName);
                _speaker.SetLanguage(locale);
                BugfenderService.LogDebug("Voice", text);
                _speaker.Speak(text, QueueMode.Flush, speechParams);
            }
        }

        /// <summary>
        /// Called after each utterance; passing null matches the null listener used when focus was
        /// requested.
        /// </summary>
        public void AbandonAudioFocus()
        {
            _am.AbandonAudioFocus(null);
        }
    }
}
