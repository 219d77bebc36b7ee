/*
 * Covers the first stress test: its intro screen, its run in SessionActivity or
 * FirstStressTestActivity, and its summary. LoggedIn gives the backend user a profile but no plan,
 * and the plan comes from finishing the test. Requirements stand for what the onboarding saves,
 * and are placed in the screens' static _requirements fields before each screen is started. The
 * static item lists are cut to seconds, and the tests feed fixes and heart rates with settling
 * capped at one second until the summary. They then check what the backend holds: the generated
 * plan, the requirements' test distance and maximum heart rate, and the sent test activity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.Droid.Services;
using LanneTra.Device;
using LanneTra.Droid;
using LanneTra.Droid.Activities;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>The first stress test (a shortened run of the app's 21 items) and its summary, through the app's screens.</summary>
    [Collection("device")]
    public class StressTestTests
    {
        static async Task<(Phone Phone, string Email)> LoggedIn()
        {
            var (email, _) = await TestServer.NewUser();
            var profile = ApiServer.Store.ByEmail(email).Profile;
            // The profile is filled on the backend before login, so the app has one to load; the
            // intro test then clears the phone's copy.
            profile.Gender = Gender.Male; profile.Birthday = new DateTime(1990, 5, 1); profile.Weight = 70; profile.Height = 175;
            var phone = AppHost.LoggedIn(email);
            phone.Run("wait 1");
            return (phone, email);
        }

        // What the onboarding saves before the first test: an experienced runner's running plan, eight weeks ahead.
        static CoachingPlanRequirementsDTO Requirements() => new CoachingPlanRequirementsDTO
        {
            EndsOn = DateTime.Now.AddDays(56), UserAvailability = new[] { 30, 45, 60 }, CoachingPlanLevel = CoachingPlanLevel.Experienced,
            CoachingPlanGoal = CoachingPlanGoal.RunningImprovement, CoachingPlanType = CoachingPlanType.Running,
        };

        [Fact]
        public async Task TheTestIntroWaitsForTheProfileAndWithoutOneGoesHomeOnOk()
        {
            var (phone, _) = await LoggedIn();
            var storage = new LocalStorageManager();
            // The real token is kept so that it can be put back for the second half of the test.
            string token = storage.ReadToken(phone.Current);
            // With no local profile and a token that is not the user's, the intro cannot get a
            // profile; it shows a dialog and stays put until OK sends it Home.
            storage.SaveProfile(phone.Current, null);
            storage.SaveToken(phone.Current, "expired");
            var log = phone.Run("start FirstTestIntroActivity");
            Assert.Contains("[dialog] ", log);
            Assert.DoesNotContain("HomeActivity", log);
            Assert.Contains("[screen] HomeActivity", phone.Run("dialog positive"));

            // With the token back, the profile comes from the network, and the start button waits for it.
            storage.SaveToken(phone.Current, token);
            // With no settling, the start returns while the profile is still being fetched, so the
            // tap below comes before the profile arrives.
            var settle = Phone.MaxSettle;
            Phone.MaxSettle = TimeSpan.Zero;
            try { phone.Run("start FirstTestIntroActivity"); }
            finally { Phone.MaxSettle = settle; }
            // Tapped too early, the button neither crashes nor leaves the intro.
            Assert.DoesNotContain("[crash]", phone.Run("tap IntroFirstTest_GoToTest_button"));
            Assert.IsType<FirstTestIntroActivity>(phone.Current);
            phone.Run("wait 1");
            // After the wait, the profile has arrived and the same tap opens SessionActivity.
            phone.Run("tap IntroFirstTest_GoToTest_button");
            Assert.IsType<SessionActivity>(phone.Current);
            phone.Run("back"); // leaves the unstarted session, which stops its service
        }

        [Fact]
        public async Task TheEndOfTheFirstTestGeneratesThePlanAndShowsTheVma()
        {
            var (phone, email) = await LoggedIn();
            // Taps the heart-rate monitor button on Home and comes back, as SessionUser does to
            // connect the belt.
            phone.Run("tap HRMImageButton");
            phone.Run("wait 1");
            phone.Run("back");
            FirstTestIntroActivity._requirements = Requirements();
            phone.Run("start FirstTestIntroActivity");
            // What its start button does, over the screen's own 21 items cut to seconds (6 s for the test).
            var items = ((FirstTestIntroActivity)phone.Current).BuildStressTestItems();
            // Item 19 is the test and gets 6 s; every other item gets 0.
            for (int i = 0; i < items.Count; i++) items[i].Duration = TimeSpan.FromSeconds(i == 19 ? 6 : 0);
            // The statics are set as the start button sets them, and then SessionActivity is
            // started with the same extras.
            SessionActivity.Requirements = FirstTestIntroActivity._requirements;
            SessionActivity.TrainingItems = items;
            phone.Run("start SessionActivity activityType=2 fieldType=1");
            var settle = Phone.MaxSettle;
            Phone.MaxSettle = TimeSpan.FromSeconds(1);
            try
            {
                // Fixes step by 0.0001° of latitude, about 11 m, and heart rates cycle through
                // 150–159. The loop stops at the summary, or after 150 steps at most. Begin is
                // tapped in step 0, after the first fix and heart rate.
                for (int i = 0; i < 150 && !(phone.Current is StressTestSummaryActivity); i++)
                {
                    phone.Run(string.Format(CultureInfo.InvariantCulture, "gps {0:F5} 4.35", 50.85 + i * 0.0001));
                    phone.Run($"hr {150 + i % 10}");
                    if (i == 0) phone.Run("tap Session_BeginButton");
                }
            }
            finally { Phone.MaxSettle = settle; }
            phone.Run("wait 1");

            // The summary keeps its activity in this static field, which the test reads directly.
            var activity = StressTestSummaryActivity._selectedActivity;
            Assert.IsType<StressTestSummaryActivity>(phone.Current);
            Assert.Equal(21, activity.Laps.Count);
            var test = activity.Laps[19];
            Assert.True(test.TotalDistance > 0 && test.MaxHeartRate > 0);
            var account = ApiServer.Store.ByEmail(email);
            Assert.NotNull(account.Plan);
            // Compared to six decimal places, because the distance goes through the backend as a
            // double.
            Assert.Equal(test.TotalDistance, account.LastRequirements.TestDistance, 6);
            Assert.Equal(test.MaxHeartRate, account.LastRequirements.TestMaximumHeartRate);
            Assert.Contains(account.Activities, a => a.ActivityType == ActivityType.RunningTrainingFirstTest);
            // The summary shows the test's speed as distance times ten, in km/h. For example, a
            // 0.05 km test shows "0.50 km/h", formatted with the current culture as here.
            Assert.Contains($"\"{(test.TotalDistance * 10).ToString("F2")} km/h\"", phone.Screen());
            // Validating leads through the session points screen and the gamification screen back
            // to Home.
            foreach (var line in new[] { "menu enduranceTestValidateMenuButton", "wait 1", "tap sessionPointsSummaryNextButton", "wait 1.5", "tap activity_gamification_home_button", "wait 1.5" })
                phone.Run(line);
            // Home's tile shows the same speed with one decimal.
            Assert.Contains($"#vmaValueTextView TextView \"{(test.TotalDistance * 10).ToString("f1")}\"", phone.Screen());
        }

        [Fact]
        public async Task TheStressTestServiceStartsOnAFixAndSendsTheTestsOwnHeartRate()
        {
            var (phone, email) = await LoggedIn();
            phone.Run("tap HRMImageButton");
            phone.Run("wait 1");
            phone.Run("back");
            var settings = SettingsSingleton.GetInstance(phone.Current).GetSettings();
            var countdown = settings.Countdown;
            // The countdown is turned off to keep the run short, and the old value is restored in
            // the finally below along with MaxSettle.
            settings.Countdown = false;
            FirstStressTestActivity._requirements = Requirements();
            var settle = Phone.MaxSettle;
            Phone.MaxSettle = TimeSpan.FromSeconds(1);
            try
            {
                phone.Run("start FirstStressTestActivity");
                // The start button waits for a fix; the gps line below gives it one.
                Assert.Contains("#start_tracking_button Button \"Waiting for GPS...\"", phone.Screen());
                phone.Run("gps 50.85 4.35");
                // The screen's own items before the recovery, cut to seconds: 8 s of warm-up, 6 s for the test. The recovery
                // keeps its 10 minutes, in which the user stops.
                var items = StressTestService._stressTestItems;
                // Only items 0–19 are cut: the warm-up item 0 gets 8 s, the test item 19 gets 6 s,
                // and the others get 0. Item 20, the recovery, keeps its length.
                for (int i = 0; i < 20; i++) items[i].Duration = TimeSpan.FromSeconds(i == 0 ? 8 : i == 19 ? 6 : 0);
                phone.Run("tap start_tracking_button");
                string firstItem = null, testItem = null;
                // Each step reads the list's first item, and the loop ends once the recovery item
                // is first.
                for (int i = 1; i < 150 && items.FirstOrDefault()?.Type != ExerciseTestType.Regen; i++)
                {
                    bool test = items.FirstOrDefault()?.Type == ExerciseTestType.Test;
                    // During the test the heart rate varies between 165 and 182; in every other
                    // item it stays at 120.
                    phone.Run($"hr {(test ? 165 + i % 18 : 120)}");
                    phone.Run(string.Format(CultureInfo.InvariantCulture, "gps {0:F5} 4.35", 50.85 + i * 0.0001));
                    // Step 2 falls inside the 8-second warm-up, so its screen must show a small
                    // distance and the instant rate of 120.
                    if (i == 2) firstItem = phone.Screen();
                    if (test) testItem = phone.Screen();
                }
                Assert.Matches("#total_distance_textview1 TextView \"0\\.0[1-9]\"", firstItem);
                Assert.Contains("#instant_hr_textview1 TextView \"120\"", firstItem);
                // During the test, the average must be a three-digit rate starting with 1.
                Assert.Matches("#average_hr_textview1 TextView \"1[0-9][0-9]\"", testItem);
                phone.Run("wait 1");
                // The screen is locked while tracking, so it is unlocked before stop, and the
                // dialog's positive button confirms the stop.
                phone.Run("tap unlock_button");
                phone.Run("tap stop_tracking_button");
                phone.Run("dialog positive");
                phone.Run("wait 1");
            }
            finally { (Phone.MaxSettle, settings.Countdown) = (settle, countdown); }

            Assert.IsType<StressTestSummaryActivity>(phone.Current);
            var sent = Assert.Single(ApiServer.Store.ByEmail(email).Activities);
            Assert.Equal(ActivityType.RunningTrainingFirstTest, sent.ActivityType);
            // The sent average must equal the sum of the sent heart rates divided by their count.
            Assert.Equal(sent.HeartRates.Sum(h => h.HeartRate) / sent.HeartRates.Count, sent.AverageHeartRate);
        }

        [Fact]
        public async Task ValidatingAfterAGeneratedPlanOpensTheFitPoints()
        {
            var (phone, _) = await LoggedIn();
            // Built by hand: 21 laps, with lap 19 the 1.3 km test and the others 0.1 km each.
            StressTestSummaryActivity._selectedActivity = new ActivityDTO
            {
                ActivityType = ActivityType.RunningTrainingFirstTest, FieldType = FieldType.Outdoor, StartTime = DateTime.Now.AddMinutes(-33), StopTime = DateTime.Now,
                TotalDuration = TimeSpan.FromMinutes(33), TotalDistance = 4.2, AverageSpeed = 7.6, LocationPoints = new List<LocationPointDTO>(), HeartRates = new List<HeartRateDTO>(),
                Laps = Enumerable.Range(0, 21).Select(i => new LapDTO { TotalDistance = i == 19 ? 1.3 : 0.1, TotalDuration = TimeSpan.FromMinutes(1) }).ToList(),
            };
            StressTestSummaryActivity._requirements = new CoachingPlanRequirementsDTO { TestDistance = 1.3 };
            // The generated extra starts the screen in the state that follows a generated plan;
            // from there, validating opens the fit points.
            phone.Run("start StressTestSummaryActivity generated:string=1");
            // 1.3 km times ten gives 13, shown as "13.00 km/h" in the current culture's format.
            Assert.Contains($"\"{13.0.ToString("F2")} km/h\"", phone.Screen());
            phone.Run("menu enduranceTestValidateMenuButton");
            Assert.IsType<GamificationSessionFits>(phone.Current);
        }
    }
}
