/*
 * Race mode and the on-demand test are each driven from Home's tile to a summary. RaceTests
 * derives from SessionUser, whose LoggedIn sets up the profile and plan, connects the belt and
 * turns the countdown off; Dispose gives the countdown back, and Run collects every command's
 * output in _log. A typical test hits the subscription dialog first, grants a subscription in
 * ApiServer.Store, and opens the feature again. It then uses TapCuttingItems to shorten the items
 * handed to SessionActivity, feeds heart rates and GPS fixes, and checks the single activity the
 * backend received and the summary's distance text.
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
    /// <summary>Race mode and the on-demand test from Home's tiles, behind the subscription gate, run in SessionActivity to their summaries.</summary>
    [Collection("device")]
    public class RaceTests : SessionUser
    {
        // Taps the button that starts SessionActivity and, before SessionActivity opens (its service reads the first item's
        // length then), cuts the items the screen hands it to about a second each, the first to firstSeconds when given.
        void TapCuttingItems(string button, int firstSeconds = 0)
        {
            // Phone.MaxSettle is static and shared by every test, so it is put back in a finally
            // even when the tap throws.
            var settle = Phone.MaxSettle;
            Phone.MaxSettle = TimeSpan.Zero;
            try { Run("tap " + button); }
            finally { Phone.MaxSettle = settle; }
            // Every item is first set to zero and then the first one to firstSeconds. For example,
            // firstSeconds 12 gives 12 s, 0, 0 and so on, while the default 0 leaves all items at
            // zero.
            SessionActivity.TrainingItems.ForEach(i => i.Duration = TimeSpan.Zero);
            SessionActivity.TrainingItems[0].Duration = TimeSpan.FromSeconds(firstSeconds);
            // This short wait lets SessionActivity open with the edited items before the type
            // check.
            Run("wait 0.5");
            Assert.IsType<SessionActivity>(_phone.Current);
        }

        [Fact]
        public async Task ARaceRunsFromItsDisclaimerToTheSummaryWithASubscription()
        {
            var email = await LoggedIn(true);
            Run("tap raceLinear");
            // Without a subscription the race tile only shows this dialog, which the neutral
            // button dismisses.
            Assert.Contains("message: You don't have a subscription.", _phone.Screen());
            Run("dialog neutral");
            ApiServer.Store.GiveSubscription(email, SubscriptionType.SmartMonthly, 30);
            // The race reads the warm-up speed from the plan stored on the phone, which opening the plan stores.
            foreach (var line in new[] { "tap trainingProgramLinear", "wait 1.5", "back", "tap raceLinear", "type eventNameEditText City5k", "type distanceEditText 5000", "tap predicitonButton" })
                Run(line);
            // The prediction text is read before the session starts; it is compared later with the
            // RacePrediction that was sent, formatted with "g".
            var prediction = ((Android.Widget.TextView)_phone.Find("predictionText")).Text;
            // The button was tapped once above to show the prediction; this second tap starts
            // SessionActivity.
            TapCuttingItems("predicitonButton");
            Assert.Contains("#Session_Toolbar Toolbar \"Race mode\"", _phone.Screen());
            // A heart rate and a first fix are given before Begin, so the session has both sources
            // when it starts.
            Run("hr 140");
            Gps(50.85);
            Run("tap Session_BeginButton");
            var settle = Phone.MaxSettle;
            // With settling capped at one second, each command in the loops below moves the
            // session on by about a second.
            Phone.MaxSettle = TimeSpan.FromSeconds(1);
            try
            {
                // The warm-up's items, then the race itself from a second Begin.
                for (int i = 1; i < 30 && !_phone.Screen().Contains("#Session_BeginButton"); i++)
                    Run($"hr {140 + i}");
                Run("tap Session_BeginButton");
                for (int i = 1; i <= 4; i++)
                {
                    // Fixes are 0.0005° of latitude apart, about 56 m each, so the four steps
                    // cover roughly 0.22 km.
                    Gps(50.85 + i * 0.0005);
                    Run($"hr {160 + i}");
                }
                // Stop runs inside the try, so its lock, stop and dialog steps still have the
                // one-second cap.
                Stop();
            }
            finally { Phone.MaxSettle = settle; }
            Run("wait 1");

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            // Single proves that the warm-up and the race reach the backend as one activity.
            var sent = Assert.Single(ApiServer.Store.ByEmail(email).Activities);
            Assert.Equal(ActivityType.RunningRace, sent.ActivityType);
            // The 5000 typed into the form arrives as a race distance of 5.0.
            Assert.Equal(("City5k", 5.0, prediction), (sent.Label, sent.RaceDistance, sent.RacePrediction.ToString("g")));
            Assert.True(sent.TotalDistance > 0 && sent.HeartRates.Any());
            // The summary shows the sent distance with two decimals and "km", formatted with the
            // invariant culture as the app formats it.
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "\"{0:F2}km\"", sent.TotalDistance), _phone.Screen());
        }

        [Fact]
        public async Task TheOnDemandTestRunsItsItemsAndIsSentWithASubscription()
        {
            var email = await LoggedIn(true);
            Run("tap onDemandTestLinear");
            Run("wait 1");
            // This tile's gate shows a different message from the race tile's, and the negative
            // button closes it.
            Assert.Contains("message: This feature needs a subscription.", _phone.Screen());
            Run("dialog negative");
            ApiServer.Store.GiveSubscription(email, SubscriptionType.SmartMonthly, 30);
            Run("tap onDemandTestLinear");
            Run("wait 1");
            Assert.IsType<OnDemandTestActivity>(_phone.Current);
            TapCuttingItems("goToTestBtn");
            Run("hr 140");
            Gps(50.85);
            Run("tap Session_BeginButton");
            // RunToTheSummary feeds fixes about 33 m apart and rising heart rates until
            // FreeRunSummaryActivity is shown.
            RunToTheSummary();

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            var sent = Assert.Single(ApiServer.Store.ByEmail(email).Activities);
            Assert.Equal(ActivityType.RunningTrainingTest, sent.ActivityType);
            // The finished test is sent with six laps.
            Assert.Equal(6, sent.Laps.Count);
            Assert.True(sent.TotalDistance > 0 && sent.HeartRates.Any());
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "\"{0:F2}km\"", sent.TotalDistance), _phone.Screen());
        }

        [Fact]
        public async Task AnOnDemandTestStoppedInItsFirstExerciseEndsOnItsSpokenSummary()
        {
            var email = await LoggedIn(true);
            ApiServer.Store.GiveSubscription(email, SubscriptionType.SmartMonthly, 30);
            Run("tap onDemandTestLinear");
            Run("wait 1");
            TapCuttingItems("goToTestBtn", 12); // three quarters of the test's time pass within its first exercise
            Run("hr 140");
            Gps(50.85);
            Run("tap Session_BeginButton");
            // Ten seconds falls inside the 12-second first exercise, so the stop below comes
            // before that exercise ends.
            Run("wait 10");
            Stop();

            Assert.IsType<FreeRunSummaryActivity>(_phone.Current);
            // Stopped early, the test is sent with fewer laps than the five a full run would give.
            Assert.True(Assert.Single(ApiServer.Store.ByEmail(email).Activities).Laps.Count < 5);
            Assert.DoesNotContain("[crash]", _log.ToString());
            // Even when stopped this early, the session reaches its spoken summary.
            Assert.Contains("[speech] Congratulations", _log.ToString());
        }

        [Fact]
        public async Task AnOnDemandTestWhosePlanCannotBeLoadedSaysItCannotStart()
        {
            var email = await LoggedIn(true);
            ApiServer.Store.GiveSubscription(email, SubscriptionType.SmartMonthly, 30);
            ApiServer.Store.ByEmail(email).Plan.Trainings.Clear(); // the backend fails to answer the plan
            Run("tap onDemandTestLinear");
            Run("wait 1");
            Assert.IsType<OnDemandTestActivity>(_phone.Current);
            // The toast appears in the tap's own output, so Run's return value is checked
            // directly.
            Assert.Contains("[toast] An error has occurred.", Run("tap goToTestBtn"));
        }
    }
}
