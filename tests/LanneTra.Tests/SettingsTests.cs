/*
 * These tests check that settings chosen through the UI survive a restart of the phone. Each test
 * drives a Phone with text commands and reads its screen as text. Restart clears the
 * SettingsSingleton instance and builds a new Phone over the same data folder, so the settings
 * afterwards must come from what was stored. The constructor clears the instance before each test.
 * Dispose puts back the instance and context captured when the test class was built, so other
 * tests in the "device" collection, which xUnit runs one at a time, keep their shared state.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Settings, voice notifications, colour theme and belt pairing, kept over a restart of the phone.</summary>
    [Collection("device")]
    public class SettingsTests : IDisposable
    {
        // SettingsSingleton reads the stored settings once per process: a test starts and restarts with none loaded,
        // and gives back the instance the other tests share.
        static readonly FieldInfo SingletonInstance = typeof(SettingsSingleton).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// The context is captured as well because a restarted phone may replace it, and Dispose
        /// must put back both values.
        /// </summary>
        static readonly FieldInfo SingletonContext = typeof(SettingsSingleton).GetField("_context", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object _instance = SingletonInstance.GetValue(null), _context = SingletonContext.GetValue(null);

        /// <summary>
        /// Clearing the instance makes the first GetInstance in the test load from the phone's
        /// storage, not reuse another test's settings.
        /// </summary>
        public SettingsTests() { SingletonInstance.SetValue(null, null); }

        public void Dispose() { SingletonInstance.SetValue(null, _instance); SingletonContext.SetValue(null, _context); }

        /// <summary>
        /// Each test registers its own user on the test server, so tests don't share history or
        /// settings; the token is for direct API calls.
        /// </summary>
        static async Task<(Phone Phone, string Token)> LoggedIn()
        {
            var (email, token) = await TestServer.NewUser();
            var phone = AppHost.LoggedIn(email);
            return (phone, token);
        }

        /// <summary>
        /// The instance is cleared before the new Phone is built, so nothing read before the
        /// restart is reused.
        /// </summary>
        static Phone Restart(Phone phone)
        {
            SingletonInstance.SetValue(null, null);
            return new Phone(phone.DataFolder);
        }

        [Fact]
        public async Task ChangedSettingsAreReadBackAfterARestart()
        {
            var (phone, _) = await LoggedIn();
            // Each tap toggles a switch that the asserts after the restart expect to read [off].
            // The pickers are set to index 3 and index 4, each confirmed by its dialog, and the
            // two "back" lines leave the voice submenu and then settings.
            foreach (var line in new[] { "tap settingsImageButton", "tap countdownPreference", "tap lockPreference", "tap gpsSmoothingPreference", "pick generic_picker 3", "dialog positive",
                "tap gpsRefreshRatePreference", "pick generic_picker 4", "dialog positive", "tap voiceNotificationsPreference", "tap DistanceAndPacePreference", "tap HeartRatePreference", "back", "back" })
                phone.Run(line);

            phone = Restart(phone);
            phone.Run("tap settingsImageButton");
            string screen = phone.Screen();
            Assert.Contains("pref countdownPreference \"Countdown\" [off]", screen);
            Assert.Contains("pref lockPreference \"Keep screen on\" [off]", screen);
            phone.Run("tap gpsSmoothingPreference");
            // The picker keeps index 3, and its displayed label for that index is "25", so the
            // index and the shown value differ.
            Assert.Contains("#generic_picker NumberPicker 3 \"25\"", phone.Screen());
            phone.Run("dialog positive");
            phone.Run("tap gpsRefreshRatePreference");
            // Only the index is checked; the trailing space stops "4" from also matching an index
            // such as 40.
            Assert.Contains("#generic_picker NumberPicker 4 ", phone.Screen());
            phone.Run("dialog positive");
            phone.Run("tap voiceNotificationsPreference");
            screen = phone.Screen();
            Assert.Contains("pref DistanceAndPacePreference \"Distance and pace every km\" [off]", screen);
            Assert.Contains("pref HeartRatePreference \"Heart rate\" [off]", screen);
        }

        [Fact]
        public async Task TheColourPickedTintsTheHistoryAfterARestart()
        {
            var (phone, token) = await LoggedIn();
            var start = DateTime.Today.AddDays(-2).AddHours(10);
            // A 30-minute run from two days ago at 10:00 is sent straight to the API, so the
            // history list has an entry to tint.
            await new JsonApiRequests().SendActivityAsync(JsonConvert.SerializeObject(new ActivityDTO
            {
                ActivityType = ActivityType.Running, FieldType = FieldType.Outdoor, StartTime = start, StopTime = start.AddMinutes(30), TotalDuration = TimeSpan.FromMinutes(30), TotalDistance = 5,
            }), token);
            phone.Run("start ColorActivity");
            // Picking colour list entry 4 is expected to close the picker and return to
            // HomeActivity.
            phone.Run("item colorSettingListView 4");
            Assert.Equal("HomeActivity", phone.Current.GetType().Name);

            phone = Restart(phone);
            phone.Run("tap history1Linear");
            var icon = (ImageView)phone.Find("activities_historyActivity_listView[1]/CTVActivityTitle");
            // The tint is read back as a PorterDuffColorFilter and must equal the colour expected
            // for entry 4.
            Assert.Equal(Color.ParseColor("#3F51B5"), ((PorterDuffColorFilter)icon.ColorFilter).Color);
        }

        [Fact]
        public async Task TheBeltPairedInSettingsIsReconnectedAfterARestart()
        {
            var (phone, _) = await LoggedIn();
            phone.Run("tap settingsImageButton");
            phone.Run("tap bluetoothBeltPreference");
            // A reading is fed in, so the belt's name and a "132  bpm" status appear on the
            // pairing screen.
            phone.Run("hr 132");
            string screen = phone.Screen();
            Assert.Contains("#beltNameTextView TextView \"HRM stand-in\"", screen);
            Assert.Contains("#statusTextView TextView \"132  bpm\"", screen);

            phone = Restart(phone);
            // No pairing step follows the restart, so 141 showing on the home screen means the
            // belt was reconnected from the stored settings.
            phone.Run("hr 141");
            Assert.Contains("#HRMTextView TextView \"141 \"", phone.Screen());
        }
    }
}
