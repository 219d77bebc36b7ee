/*
 * Checks what Home's plan tiles open: the performance prediction, a plan day holding a rest, and
 * the feedback charts of stored tests. Each test makes a new backend user through TestServer,
 * usually has a plan generated for it, and logs that user in on a new phone. It then drives the
 * screens with Run command lines and compares the screen text with values read from
 * ApiServer.Store, so the expected times and dates follow whatever the backend produced. FirstTest
 * builds test activities that the feedback test saves straight into the phone's local storage,
 * without going through the backend.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using LanneTra.Droid.Activities;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>What the plan's tests give: the performance prediction and the feedback charts of the stored tests.</summary>
    [Collection("device")]
    public class PlanTests
    {
        /// <summary>A first test as the app stores it: 21 laps, lap 19 the six-minute test of testKm (at testKm * 10 km/h).</summary>
        public static ActivityDTO FirstTest(int daysAgo, double testKm)
        {
            // The start is 09:00 on the day daysAgo before today, and each of the 21 laps starts
            // one minute after the one before. For example, daysAgo 10 gives laps starting at
            // 09:00, 09:01 and so on, ten days back.
            var start = DateTime.Today.AddDays(-daysAgo).AddHours(9);
            // Only lap 19 depends on testKm: its distance is testKm and its speed is testKm * 10
            // km/h, so testKm 1.2 gives 12 and 1.3 gives 13, the values the feedback chart checks.
            // The totals (6 km, 37 min, 9.7 km/h) stay fixed whatever testKm is.
            return new ActivityDTO
            {
                ActivityType = ActivityType.RunningTrainingFirstTest, FieldType = FieldType.Outdoor, StartTime = start, StopTime = start.AddMinutes(37),
                TotalDuration = TimeSpan.FromMinutes(37), TotalDistance = 6, AverageSpeed = 9.7,
                Laps = Enumerable.Range(0, 21).Select(i => new LapDTO
                {
                    StartTime = start.AddMinutes(i), TotalDistance = i == 19 ? testKm : 0.15, AverageSpeed = i == 19 ? testKm * 10 : 9, AverageHeartRate = 150, MaxHeartRate = 170,
                }).ToList(),
            };
        }

        // A new user with a plan (from a 1.2 km test), which shows Home's prediction and feedback tiles, logged in on a new phone.
        static async Task<(Phone Phone, string Email)> LoggedIn()
        {
            var (email, token) = await TestServer.NewUser();
            // The plan is generated on the backend before the phone logs in, so the account
            // already has one when the app first loads the user.
            await new JsonApiRequests().GeneratePlanAsync(token, TestServer.Requirements(84));
            var phone = AppHost.LoggedIn(email);
            return (phone, email);
        }

        /// <summary>
        /// The cast fails when the id names a view that is not a TextView.
        /// </summary>
        static string Text(Phone phone, string id) => ((Android.Widget.TextView)phone.Find(id)).Text;

        [Fact]
        public async Task ThePredictionShowsTheFourDistancesAlongThePlansWeeks()
        {
            var (phone, email) = await LoggedIn();
            phone.Run("tap performancePredictionLinear");
            phone.Run("wait 1");
            Assert.IsType<PredictionActivity>(phone.Current);
            // Expected values come from the stored account through ApiStore.Prediction, so the
            // test holds for any plan the generator gives.
            var prediction = ApiStore.Prediction(ApiServer.Store.ByEmail(email));
            var beginner = new[] { prediction.FiveKmBeginnerTime, prediction.TenKmBeginnerTime, prediction.HalfMarathonBeginnerTime, prediction.MarathonBeginnerTime };
            // Tab n is checked against beginner[n]: 0 is 5 km, 1 is 10 km, 2 is the half marathon
            // and 3 is the marathon. Tab 0 is shown when the screen opens, so it gets no tap. The
            // loop ends on the marathon tab, which the seek bar checks below then read.
            for (int tab = 0; tab < 4; tab++)
            {
                if (tab > 0)
                    phone.Run($"item tabLayout {tab}");
                Assert.Equal(beginner[tab].ToString("g"), Text(phone, "startTimeTextView"));
            }
            // Position 9 is between the bar's ends, so the time must lie strictly between the
            // experienced and beginner marathon times, and the date strictly inside the plan's
            // span.
            phone.Run("pick unfilledSeekBar 9");
            var time = TimeSpan.Parse(Text(phone, "improvementTimeTextView"));
            var date = DateTime.Parse(Text(phone, "predictionDateTextView"));
            Assert.True(time < prediction.MarathonBeginnerTime && time > prediction.MarathonExperiencedTime);
            Assert.True(date > prediction.BeginDate && date < prediction.EndDate.Date);
            // At 17 the screen must show the experienced marathon time and the plan's end date
            // exactly.
            phone.Run("pick unfilledSeekBar 17");
            Assert.Equal(prediction.MarathonExperiencedTime.ToString("g"), Text(phone, "improvementTimeTextView"));
            Assert.Equal(prediction.EndDate.ToString("d"), Text(phone, "predictionDateTextView"));
        }

        [Fact]
        public async Task ADayWithARestAmongItsExercisesIsANumberedTrainingDay()
        {
            var (phone, email) = await LoggedIn();
            // The rest is inserted into the stored plan after login and before the plan screen
            // opens, so the list fetched by the tap below includes it.
            ApiServer.Store.ByEmail(email).Plan.Trainings[0].Exercises.Insert(1, new ExerciseDTO { ExerciseType = ExerciseType.Resting, Duration = TimeSpan.FromMinutes(2), Repetitions = 1, Sets = 1 });
            phone.Run("tap trainingProgramLinear");
            phone.Run("wait 1.5");
            // Removing "\r" makes the expected multi-line text match whatever line endings
            // Screen() returns.
            Assert.Contains("[0]\n        #TitleTextView TextView \"Day 1\"", phone.Screen().Replace("\r", ""));
        }

        [Fact]
        public async Task WithoutATestThePredictionScreenStaysOpen()
        {
            // This user gets no plan, so the prediction screen has no data behind it.
            var (email, _) = await TestServer.NewUser();
            var phone = AppHost.LoggedIn(email);
            // string.Concat enumerates the Select in order, so the four lines run one after
            // another and their outputs are joined into one log.
            var log = string.Concat(new[] { "start PredictionActivity", "wait 1", "item tabLayout 1", "pick unfilledSeekBar 9" }.Select(phone.Run));
            Assert.DoesNotContain("[crash]", log);
            Assert.IsType<PredictionActivity>(phone.Current);
        }

        [Fact]
        public async Task FeedbackChartsTheStoredTestsAndASwitchHidesOne()
        {
            var (phone, _) = await LoggedIn();
            // Both tests are written into the phone's storage only, 10 and 3 days back with 1.2
            // and 1.3 km, so the backend's activities play no part.
            var storage = new LocalStorageManager();
            storage.SaveActivity(phone.Current, FirstTest(10, 1.2));
            storage.SaveActivity(phone.Current, FirstTest(3, 1.3));
            phone.Run("tap vmaLinear");
            phone.Run("wait 1");
            Assert.IsType<PerformanceFeedbackActivity>(phone.Current);
            Assert.Contains("#chart1 BarChart 12 | 13\n", phone.Screen().Replace("\r", "")); // the six-minute laps' speeds, oldest first
            // Switching off the first row removes the 12, so row 0 of the list is the oldest test.
            phone.Run("pick listViewGraph[0]/switchEnableTest false");
            Assert.Contains("#chart1 BarChart 12\n", phone.Screen().Replace("\r", ""));
            // The second page's line chart lists the same speeds newest first: 13, then 12.
            phone.Run("item feedbackPerformanceViewPager 1");
            Assert.Contains("#chart LineChart 13 | 12\n", phone.Screen().Replace("\r", ""));
        }
    }
}
