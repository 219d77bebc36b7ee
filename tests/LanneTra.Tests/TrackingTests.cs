/*
 * These tests drive a free run on a freshly logged-in phone with text commands and GPS fixes. They
 * check the screens, the in-progress point store, the locally stored activity and what the server
 * returns. The constructor registers and authenticates a new account through JsonApiRequests,
 * snapshots the settings as JSON and then changes Lock and Countdown. Dispose writes that snapshot
 * back through UpdateSingle. Fixes turns latitudes into "gps" commands at a fixed longitude and
 * concatenates their output, which lets a test search the combined log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using LanneTra.Droid.Services;
using Lannetra.Droid;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    [Collection("device")]
    public class TrackingTests : IDisposable
    {
        readonly JsonApiRequests _api = new JsonApiRequests();
        readonly string _settings;
        readonly Phone _phone;
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        /// address.
        /// </summary>
        readonly string _email = $"Runner.{Guid.NewGuid():N}@Example.org", _token;

        // A mixed-case account logged in on a fresh phone, on the free-run screen with a first fix;
        // the countdown is off (the app's setting) to keep the test short, the lock setting on.
        public TrackingTests()
        {
            // A constructor can't be async, so the API calls run on the thread pool and the
            // constructor blocks on their results.
            Task.Run(() => _api.RegisterAsync(new RegisterDTO { Email = _email, Password = "secret1", ConfirmPassword = "secret1" })).Wait();
            _token = Task.Run(() => _api.AuthenticateAsync(new AuthenticationDTO { Email = _email, Password = "secret1" })).Result;
            _phone = AppHost.LoggedIn(_email);
            var settings = SettingsSingleton.GetInstance(_phone.Current).GetSettings();
            _settings = JsonConvert.SerializeObject(settings);
            (settings.Lock, settings.Countdown) = (true, false);
            _phone.Run("start TrackingActivity");
            // This fix comes before the run starts and is not counted in the run's points.
            _phone.Run("gps 50.85 4.35");
        }

        public void Dispose() => SettingsSingleton.GetInstance(null).UpdateSingle(JsonConvert.DeserializeObject<SettingsApp>(_settings));

        /// <summary>
        /// Invariant formatting keeps '.' as the decimal separator whatever the culture, so 50.851
        /// becomes "gps 50.851 4.35".
        /// </summary>
        string Fixes(params double[] latitudes) => string.Concat(latitudes.Select(lat => _phone.Run(FormattableString.Invariant($"gps {lat} 4.35"))));

        [Fact]
        public void AFreeRunOverGpsPointsEndsOnTheSummaryStoredAndSent()
        {
            _phone.Run("menu 0");
            _phone.Run("item dropdownListView 0");
            // The menu entries at indexes 0 and 3 are expected to switch the activity type to
            // "Walk".
            _phone.Run("item dropdownListView 3");
            Assert.Contains("Toolbar \"Walk\"", _phone.Screen());
            _phone.Run("tap startTrackingButton");
            Fixes(50.850, 50.851, 50.852);
            _phone.Run("tap pauseTrackingButton");
            Assert.Contains("#pauseTrackingButton Button \"Resume\"", _phone.Screen());
            _phone.Run("tap pauseTrackingButton");
            // Resuming at 50.852 repeats the last fix, so it adds a point but no distance. All 5
            // fixes are stored, and 50.850 to 50.853 is 3 × 0.001° of latitude, about 3 × 0.111
            // km, which shows as 0.33.
            Fixes(50.852, 50.853);
            Assert.Equal(5, ActivityInProgressStorageManager.GetAllPoints(_email).Count);
            Assert.Contains("#frame2_value TextView \"0.33\"", _phone.Screen());

            _phone.Run("tap stopTrackingButton");
            // The pause lets stopping finish before the summary and storage are checked.
            _phone.Run("wait 1");

            Assert.Equal("FreeRunSummaryActivity", _phone.Current.GetType().Name);
            Assert.Contains("\"0.33km\"", _phone.Screen());
            var stored = new LocalStorageManager().GetAllActivities(_phone.Current).Single();
            // The precision of 2 compares the two values after rounding both to two decimal
            // places.
            Assert.Equal(0.33, stored.TotalDistance, 2);
            Assert.Equal(DrariZo.Models.Enums.ActivityType.Walking, stored.ActivityType);
            // Syncing with an empty id list is expected to return this account's activities,
            // including the one just stored.
            var sent = Task.Run(() => _api.SyncActivitiesAsync(_token, new List<int>())).Result;
            Assert.Contains(sent, a => a.Id == stored.Id && Math.Abs(a.TotalDistance - 0.33) < 0.01);
        }

        [Fact]
        public void TheFramePickerLapsAndMapShowOnTrackingAndSummary()
        {
            // A long tap on frame 3 opens the frame picker, and entry 2 labels the frame "Current
            // pace".
            _phone.Run("longtap frame3Layout");
            _phone.Run("item infoFramesListView 2");
            Assert.Contains("#frame3LabelTextView TextView \"Current pace\"", _phone.Screen());

            _phone.Run("tap startTrackingButton");
            Fixes(50.850, 50.851);
            _phone.Run("item pager 2");
            // The constructor turned Lock on, so the lap button stays disabled until unlockButton
            // is tapped.
            Assert.False(_phone.Find("LapButton").Enabled); // locked
            _phone.Run("tap unlockButton");
            Assert.True(_phone.Find("LapButton").Enabled);
            _phone.Run("tap LapButton");
            Assert.Contains("#TVLapRef TextView \"Lap 1\"", _phone.Screen());
            Fixes(50.852);
            _phone.Run("tap stopTrackingButton");

            // The summary counts 3 points: the fixes at 50.850, 50.851 and 50.852, without the fix
            // taken before start.
            Assert.Contains("last of 3 points", _phone.Screen());
            _phone.Run("item activity_freerun_summary_tabviewpager 1");
            var laps = _phone.Screen();
            Assert.Contains("#TVLapRef TextView \"Lap 1\"", laps);
            // A lap distance of 0.11 matches one 0.001° step of latitude, about 0.111 km.
            Assert.Contains("#TVActivityDistance TextView \"0.11\"", laps);
        }

        [Fact]
        public void ABeltsFirstZeroAndALapWhilePausedLeaveTheRunGoing()
        {
            // The test leaves tracking for the heart-rate screen and comes back, then starts a new
            // run whose first heart-rate reading is 0.
            foreach (var line in new[] { "back", "tap HRMImageButton", "wait 1", "back", "start TrackingActivity", "gps 50.85 4.35", "tap startTrackingButton", "hr 0" })
                _phone.Run(line);
            var log = Fixes(50.850, 50.851);
            // The lap is taken after pausing, with the screen unlocked first.
            foreach (var line in new[] { "tap unlockButton", "tap pauseTrackingButton", "item pager 2", "tap LapButton" })
                log += _phone.Run(line);

            // Every command's output is searched for a crash marker, not just the final screen.
            Assert.DoesNotContain("[crash]", log);
            Assert.Contains("#TVLapRef TextView \"Lap 1\"", _phone.Screen());
            // Only the two fixes sent while running are stored.
            Assert.Equal(2, ActivityInProgressStorageManager.GetAllPoints(_email).Count);
        }
    }
}
