/*
 * Checks Home and the training plan screens against the test backend. LoggedIn makes a server user
 * and can generate a plan from TestServer's requirements. It can also let a callback edit the
 * stored account before the phone logs in, so Home loads the edited data. OpenDay goes from Home
 * to the week plan and opens one day's detail. The assertions read the screen text and the
 * server's store.
 */
using System;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Home, the week plan, a day of it with its free-trial gate, and deleting the plan, through the app's screens.</summary>
    [Collection("device")]
    public class HomeTests
    {
        readonly JsonApiRequests _api = new JsonApiRequests();

        // A user made on the server (with a plan of 30, 45 and 60 minute sessions when asked), then logged in on a new phone.
        async Task<(Phone Phone, string Email, string Token)> LoggedIn(bool plan, Action<Account> setup = null)
        {
            // setup runs before the phone logs in, so its changes are what the app fetches for its
            // first Home.
            var (email, token) = await TestServer.NewUser();
            if (plan)
                await _api.GeneratePlanAsync(token, TestServer.Requirements(56));
            setup?.Invoke(ApiServer.Store.ByEmail(email));
            return (AppHost.LoggedIn(email), email, token);
        }

        [Fact]
        public async Task AChallengesWeeksCountDownToItsDay()
        {
            var (email, token) = await TestServer.NewUser();
            // The plan ends 68 days out: 68 / 7 is 9.7 weeks, so the countdown starts at week 10.
            await _api.GeneratePlanAsync(token, new CoachingPlanRequirementsDTO
            {
                EndsOn = DateTime.Now.AddDays(68), UserAvailability = new[] { 30, 45 }, TestDistance = 1.2, TestMaximumHeartRate = 190, CoachingPlanGoal = CoachingPlanGoal.RunningHalfMarathon,
            });
            var phone = AppHost.LoggedIn(email);
            phone.Run("tap trainingProgramLinear");
            phone.Run("wait 1.5");
            Assert.Contains("#weekNumberTextViewId TextView \"10\"", phone.Screen()); // the first week's tab
        }

        static string OpenDay(Phone phone, int day)
        {
            phone.Run("tap trainingProgramLinear");
            phone.Run("wait 1.5");
            // The day list's index starts at 0, which opens Day 1.
            phone.Run($"item list_view_days {day}");
            return phone.Screen();
        }

        [Fact]
        public async Task HomeShowsTheProfileFromTheServer()
        {
            var (phone, email, _) = await LoggedIn(false, a => { a.Profile.FirstName = "Ann"; a.Profile.LastName = "Runner"; a.Profile.VMA = 12.4; });
            string screen = phone.Screen();
            Assert.Contains("#profileNameTextView TextView \"Ann Runner\"", screen);
            Assert.Contains("#vmaValueTextView TextView \"12.4\"", screen);
            // The name is changed on the server and Settings is opened and left. This checks that
            // Home reloads the profile on return, not only at log-in.
            ApiServer.Store.ByEmail(email).Profile.FirstName = "Bea";
            phone.Run("tap settingsImageButton");
            phone.Run("back");
            Assert.Contains("\"Bea Runner\"", phone.Screen());
        }

        [Fact]
        public async Task ADayOfThePlanOpensWithItsExercises()
        {
            var (phone, _, _) = await LoggedIn(true);
            string screen = OpenDay(phone, 0);
            // Day 1 is the plan's 30-minute session, with easy endurance among its exercises.
            Assert.Contains("\"Day 1 - 30 min - ±3.7km\"", screen);
            Assert.Contains("\"Easy endurance\"", screen);
            Assert.Contains("#letsGoButton Button \"Let's go\"\n", screen.Replace("\r", ""));
        }

        [Fact]
        public async Task TheFreeTrialLocksPastTheAllowedCount()
        {
            var (phone, _, token) = await LoggedIn(true);
            // Three training activities with distinct training ids are sent to the server before
            // the day is opened, and day 2 then opens locked.
            for (int i = 1; i <= 3; i++)
                await _api.SendActivityAsync(JsonConvert.SerializeObject(new ActivityDTO { ActivityType = ActivityType.RunningTraining, TrainingId = 900 + i, StartTime = DateTime.Now }), token);
            string screen = OpenDay(phone, 1);
            // Let's go is disabled and the unlock panel is shown, and the panel's button leads to
            // the subscription page.
            Assert.Contains("#letsGoButton Button \"Let's go\" [disabled]", screen);
            Assert.Contains("#detailTraining_unlockTrainingMainLinear", screen);
            phone.Run("tap detailTraining_unlockTrainingButton");
            Assert.Equal("SubscriptionActivity", phone.Current.GetType().Name);
        }

        [Fact]
        public async Task DeletingThePlanLeavesHomeWithoutOne()
        {
            var (phone, email, _) = await LoggedIn(true);
            phone.Run("tap trainingProgramLinear");
            phone.Run("wait 1.5");
            // Menu item 0 on the week plan deletes the plan once the dialog is confirmed, and the
            // app returns to Home.
            phone.Run("menu 0");
            phone.Run("dialog positive");
            Assert.Equal("HomeActivity", phone.Current.GetType().Name);
            Assert.Null(ApiServer.Store.ByEmail(email).Plan);
            // The level (the plan's test) stays, and with it Home's plan tiles, with no session left.
            Assert.Contains("#trainingProgramValueTextView TextView \"0\"", phone.Screen());
        }
    }
}
