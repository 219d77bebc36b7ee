/*
 * Covers guided sessions started from the plan's first day and free sessions started from the
 * free-run tile, outdoors and indoors, through SessionActivity and its service. SessionTests
 * derives from SessionUser, which logs the user in with the belt connected and the countdown off
 * and keeps every command's output in _log. Outdoor distance comes from gps lines. Indoor sessions
 * get their distance typed on the ManualTrackingData screen after Stop. Each run ends with checks
 * on the single activity stored by ApiServer and on the summary screen. Two more tests cover
 * screens opened without their static data and the order of data fields after dragging.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.Device;
using LanneTra.Droid;
using LanneTra.Droid.Activities;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Guided and free sessions (SessionActivity and SessionService) with the belt and GPS fed by the device.</summary>
    [Collection("device")]
    public class SessionTests : SessionUser
    {
        [Fact]
        public async Task AShortGuidedTrainingRunsToTheSummaryAndIsSent()
        {
            var email = await LoggedIn(true);
            ApiServer.Store.ByEmail(email).Plan.Trainings[0].Exercises.ForEach(e => e.Duration = TimeSpan.FromSeconds(3)); // the first session lasts 3 x 3 s
            // Item 0 of list_view_days is the first day, the same training whose exercises were
            // shortened above.
            foreach (var line in new[] { "tap trainingProgramLinear", "wait 1.5", "item list_view_days 0", "tap letsGoButton", "tap bottomSheetMode_outdoorButton", "hr 140" })
                Run(line);
            Gps(50.85);
            // "00:03" shows that the phone loaded the edited plan rather than a copy stored
            // before.
            Assert.Contains("#itemDurationValue TextView \"00:03\"", _phone.Screen());
            Run("tap Session_BeginButton");
            RunToTheSummary();

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            Assert.Contains("[speech] Next exercise: Easy endurance", _log.ToString());
            Assert.Contains("[notification] Your session earned", _log.ToString());
            var account = ApiServer.Store.ByEmail(email);
            var sent = Assert.Single(account.Activities);
            // The sent activity is linked to the first training, and the backend then marks that
            // training as done.
            Assert.Equal(account.Plan.Trainings[0].Id, sent.TrainingId);
            Assert.True(sent.TotalDistance > 0 && sent.HeartRates.Any() && sent.Laps.Count == 3);
            Assert.True(account.Plan.Trainings[0].IsDone);
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "\"{0:F2}km\"", sent.TotalDistance), _phone.Screen());
            Run("item activity_freerun_summary_fragment_container 1");
            // Split gives one more piece than there are "#TVLapRef" markers, hence the minus one:
            // three laps give four pieces.
            Assert.Equal(3, _phone.Screen().Split("#TVLapRef").Length - 1);
        }

        [Fact]
        public async Task AFreeOutdoorRunOverGpsPointsGivesItsDistance()
        {
            var email = await LoggedIn(false);
            Run("tap freeRun1Linear");
            Run("tap outdoorRunningLinear");
            // The first fix comes before Begin, so the session starts with a position.
            Gps(50.850);
            Run("tap Session_BeginButton");
            // Latitudes step by 0.001°, about 111 m, so the three gaps make roughly 0.33 km. The
            // range 0.15–0.34 accepts that total or a part of it.
            foreach (var lat in new[] { 50.850, 50.851, 50.852, 50.853 })
            {
                Gps(lat);
                // Three seconds between fixes gives the session a time over which to work out a
                // speed.
                Run("wait 3");
            }
            string screen = _phone.Screen();
            // While running, the speed field must show a value instead of "-".
            Assert.DoesNotContain("#topItemTextView TextView \"-\"\n        #botItemTextView TextView \"Speed (km/h)\"", screen.Replace("\r", ""));
            Stop();

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            var sent = Assert.Single(ApiServer.Store.ByEmail(email).Activities);
            Assert.Equal(ActivityType.Running, sent.ActivityType);
            Assert.InRange(sent.TotalDistance, 0.15, 0.34);
            Assert.True(sent.AverageSpeed > 0);
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "\"{0:F2}km\"", sent.TotalDistance), _phone.Screen());
        }

        [Fact]
        public async Task AnIndoorSessionKeepsTheDistanceTypedAtStop()
        {
            var email = await LoggedIn(false);
            Run("tap freeRun1Linear");
            Run("tap indoorRunningLinear");
            // Indoors there are no GPS lines, only heart rates around Begin and Stop.
            Run("hr 120");
            Run("tap Session_BeginButton");
            Run("wait 2");
            Run("hr 125");
            Stop();
            // The distance typed after Stop is what is sent and shown: 6.5 becomes 6.5 in the
            // activity and "6.50km" on the summary.
            Run("type ManualTrackingData_DistanceEditText 6.5");
            Run("tap ManualTrackingData_NextButton");
            Run("wait 1");

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            Assert.Contains("\"6.50km\"", _phone.Screen());
            var sent = Assert.Single(ApiServer.Store.ByEmail(email).Activities);
            Assert.Equal(FieldType.Indoor, sent.FieldType);
            Assert.Equal(6.5, sent.TotalDistance);
        }

        [Fact]
        public async Task AnIndoorRunningTrainingKeepsItsSpeedsHiddenAsItsExercisesChange()
        {
            var email = await LoggedIn(true);
            ApiServer.Store.ByEmail(email).Plan.Trainings[0].Exercises.ForEach(e => e.Duration = TimeSpan.FromSeconds(3));
            foreach (var line in new[] { "tap trainingProgramLinear", "wait 1.5", "item list_view_days 0", "tap letsGoButton", "tap bottomSheetMode_indooRunButton", "hr 140" })
                Run(line);
            // In the indoor mode, the exercise's speed shows "-" before the session begins.
            Assert.Contains("#itemSpeedValue TextView \"-\"", _phone.Screen());
            Run("tap Session_BeginButton");
            // Four seconds passes the first 3-second exercise, so "Next exercise" has been spoken
            // by now.
            Run("wait 4");
            Assert.Contains("Next exercise", _log.ToString());
            // The regex fails the test if the speed value begins with a digit, so the speed stays
            // hidden after the exercise changes too.
            Assert.DoesNotMatch("#itemSpeedValue TextView \"[0-9]", _phone.Screen());
            // Six more seconds finish the 3 x 3 s session. The indoor session then asks for the
            // distance before its summary.
            foreach (var line in new[] { "wait 6", "type ManualTrackingData_DistanceEditText 1", "tap ManualTrackingData_NextButton", "wait 1" })
                Run(line);
            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
        }

        [Fact]
        public async Task ASessionOrSummaryOpenedWithoutItsDataGoesHome()
        {
            await LoggedIn(false);
            // The static items are cleared, so SessionActivity opens with isTraining set and no
            // exercises.
            SessionActivity.TrainingItems = null;
            Assert.DoesNotContain("[crash]", Run("start SessionActivity isTraining=true"));
            Assert.IsType<HomeActivity>(_phone.Current);
            Assert.Contains("message: This session has no exercises.", _phone.Screen());
            Run("dialog neutral");
            // The summary's static activity is cleared the same way, and this screen also returns
            // Home.
            FreeRunSummaryActivity._outdoorActivity = null;
            Assert.DoesNotContain("[crash]", Run("start FreeRunSummaryActivity"));
            Assert.IsType<HomeActivity>(_phone.Current);
        }

        [Fact]
        public async Task TheSessionShowsItsDataFieldsInTheOrderDragged()
        {
            await LoggedIn(false);
            Run("tap freeRun1Linear");
            Run("tap outdoorRunningLinear");
            // Menu item 0 opens the list of data fields, where item 3 is dragged to the top.
            Run("menu 0");
            Run("drag draggableListView 3 0");
            Run("back");
            // The expected text fixes the place of the dragged "Exercise pace" field next to
            // "Speed (km/h)" and the [1] slot.
            Assert.Contains("#botItemTextView TextView \"Speed (km/h)\"\n      [1]\n        #topItemTextView TextView \"-\"\n        #botItemTextView TextView \"Exercise pace\"", _phone.Screen().Replace("\r", ""));
            Run("back"); // leaves the unstarted session, which stops its service
        }
    }
}
