/*
 * Drives plan creation through the onboarding pager on a new logged-in phone. UpToTestProposal
 * walks the pages from Home's plan tile to the test proposal, and UpToGeneration then skips the
 * test. Each test takes one branch: default generation, doing the test, using a stored test or
 * entering the level by hand. It then checks the screen reached and the server's profile or plan.
 * Phone.Quiet is a static shared by every phone; it is shortened for the walk and reset by
 * Dispose, which xUnit calls after each test.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Plan creation through the onboarding screens, from Home's plan tile to the week plan.</summary>
    [Collection("device")]
    public class OnboardingTests : IDisposable
    {
        /// <summary>
        /// Captured when the test's instance is built, before the walk shortens it.
        /// </summary>
        readonly TimeSpan quiet = Phone.Quiet;
        public void Dispose() => Phone.Quiet = quiet;

        // A new user, logged in, goes from Home's plan tile through the profile, goal and
        // availability pages to the test proposal.
        static async Task<(Phone Phone, string Token)> UpToTestProposal()
        {
            // The field is static, so without this a value left by an earlier test in the same
            // process would carry into this walk.
            OnboardingActivity._requirements = null; // as in a fresh app process
            var (email, token) = await TestServer.NewUser();
            var phone = AppHost.LoggedIn(email);
            Phone.Quiet = TimeSpan.FromMilliseconds(300); // restored by Dispose
            // The walk stops at the first step whose output holds "! ".
            foreach (var line in new[]
            {
                "tap bigCoachingPlanlinear", "wait 1", "tap fullGenerationProcessButton", "tap onboardingGenderMaleImageButton",
                "pick datePicker 1990-05-04", "item onboardingPager 2", "item onboardingPager 3", "item onboardingPager 4",
                "tap runningImprovementButton", "pick onboarding2_numberPicker 3", "item onboardingPager 7", "item onboardingPager 8",
            })
                Assert.DoesNotContain("! ", phone.Run(line));
            return (phone, token);
        }

        // The same, on to the page offered when the test is skipped.
        static async Task<(Phone Phone, string Token)> UpToGeneration()
        {
            var (phone, token) = await UpToTestProposal();
            Assert.DoesNotContain("! ", phone.Run("tap SkipTestButton"));
            return (phone, token);
        }

        [Fact]
        public async Task ANewUsersDefaultPlanEndsOnTheWeekPlan()
        {
            var (phone, token) = await UpToGeneration();
            // Generating the plan lands on the week plan.
            phone.Run("tap GenerateButton");
            Assert.Equal("DayTrainingActivity", phone.Current?.GetType().Name);
            var api = new JsonApiRequests();
            var user = await api.GetUserProfileAsync(token);
            Assert.True(user.HasCoachingPlan);
            Assert.Equal((175, 75), (user.Height, user.Weight)); // the pickers' defaults, saved as the pages changed
            var plan = await api.RequestGeneratedPlanV2Async(token);
            var screen = phone.Screen();
            Assert.Contains("\"Improve my running\"", screen);
            // The screen shows one "Day " TextView per week-1 training in the server's plan.
            // Splitting on that text and subtracting one counts those labels.
            Assert.Equal(plan.Trainings.Count(t => t.TrainingWeekNumber == 1), screen.Split("TextView \"Day ").Length - 1);
        }

        [Fact]
        public async Task DoingTheTestLeadsThroughItsIntroToTheTestSession()
        {
            var (phone, _) = await UpToTestProposal();
            phone.Run("tap DoTestButton");
            phone.Run("tap bottomButton"); // no belt
            Assert.Equal("FirstTestIntroActivity", phone.Current?.GetType().Name);
            phone.Run("tap IntroFirstTest_GoToTest_button");
            Assert.Equal("SessionActivity", phone.Current?.GetType().Name);
            var screen = phone.Screen().Replace("\r", "");
            // Split and minus one count 21 training labels in the session, with the one at index
            // 19 being the 6-minute test.
            Assert.Equal(21, screen.Split("#trainingLabel ").Length - 1);
            Assert.Contains("[19]\n        #trainingLabel TextView \"6-minute test\"", screen);
        }

        [Fact]
        public async Task AStoredFirstTestIsOfferedAndItsTestLapMakesThePlan()
        {
            var (phone, token) = await UpToTestProposal();
            // The test activity's 1.3 is the figure that must reach the server as the test
            // distance.
            var test = PlanTests.FirstTest(3, 1.3);
            new LocalStorageManager().SaveActivity(phone.Current, test);
            phone.Run("tap DoTestButton");
            // With a stored test, the no-belt button brings up a dialog that names the test by its
            // start time in the full date/time pattern.
            Assert.Contains("[dialog] ", phone.Run("tap bottomButton"));
            Assert.Contains(test.StartTime.ToString("f"), phone.Screen());
            phone.Run("dialog positive");
            Assert.Equal("DayTrainingActivity", phone.Current?.GetType().Name);
            // LastRequirements holds what the plan was made from, and its 1.3 shows that the
            // stored test's lap was used.
            Assert.Equal(1.3, ApiServer.Store.ByToken(token).LastRequirements.TestDistance);
        }

        [Fact]
        public async Task ManualGenerationRefusesAMasThatDoesNotParse()
        {
            var (phone, token) = await UpToGeneration();
            phone.Run("tap LevelKnownButton");
            // "12..5" has two decimal points and can't parse, so the app stays on onboarding with
            // its error message and no plan is made.
            phone.Run("type MASEditText 12..5");
            phone.Run("tap GenerateButton");
            Assert.Equal("OnboardingActivity", phone.Current?.GetType().Name);
            Assert.Contains("message: An error has occurred.", phone.Screen());
            Assert.False((await new JsonApiRequests().GetUserProfileAsync(token)).HasCoachingPlan);
        }
    }
}
