using System;
using System.Linq;
using System.Threading.Tasks;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Plan creation through the onboarding screens, from Home's plan tile to the week plan.</summary>
    [Collection("device")]
    public class OnboardingTests
    {
        static System.IO.TextWriter Live = System.IO.TextWriter.Synchronized(new System.IO.StreamWriter("/tmp/scratch/live.txt") { AutoFlush = true });
        // A new user, logged in, taken from Home's plan tile through the profile, goal and
        // availability pages to the "continue without a test" page.
        static async Task<(Phone Phone, string Token)> UpToGeneration()
        {
            OnboardingActivity._requirements = null; // a fresh app process
            var (email, token) = await TestServer.NewUser();
            var phone = new Phone(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lannetra-tests", Guid.NewGuid().ToString("N")), Live);
            foreach (var line in new[]
            {
                "tap intro_buttonRegister", "type login_emailEditText " + email, "type login_passwordEditText secret1", "tap login_loginButton",
                "wait 0.5", "tap bigCoachingPlanlinear", "wait 1.5", "tap fullGenerationProcessButton",
                "tap onboardingGenderMaleImageButton", "pick datePicker 1990-05-04", "item onboardingPager 2", "pick picker 180",
                "item onboardingPager 3", "pick picker 70", "item onboardingPager 4", "tap runningImprovementButton",
                "pick onboarding2_numberPicker 3", "item onboardingPager 7", "item onboardingPager 8", "tap SkipTestButton",
            })
            { var sw = System.Diagnostics.Stopwatch.StartNew(); var t = phone.Run(line); Live.WriteLine($"{sw.ElapsedMilliseconds} ms: {line}"); Assert.DoesNotContain("! ", t); }
            return (phone, token);
        }

        [Fact]
        public async Task ANewUsersDefaultPlanEndsOnTheWeekPlan()
        {
            var (phone, token) = await UpToGeneration();
            phone.Run("tap GenerateButton");
            Assert.Equal("DayTrainingActivity", phone.Current?.GetType().Name);
            var api = new JsonApiRequests();
            var user = await api.GetUserProfileAsync(token);
            Assert.True(user.HasCoachingPlan);
            Assert.Equal((180, 70), (user.Height, user.Weight));
            var plan = await api.RequestGeneratedPlanV2Async(token);
            var screen = phone.Screen();
            Assert.Contains("\"Improve my running\"", screen);
            Assert.Equal(plan.Trainings.Count(t => t.TrainingWeekNumber == 1), screen.Split("#TitleTextView TextView \"Day ").Length - 1);
        }

        [Fact]
        public async Task ManualGenerationRefusesAMasThatDoesNotParse()
        {
            var (phone, token) = await UpToGeneration();
            phone.Run("tap LevelKnownButton");
            phone.Run("type MASEditText 12..5");
            phone.Run("tap GenerateButton");
            Assert.Equal("OnboardingActivity", phone.Current?.GetType().Name);
            Assert.Contains("message: An error has occurred.", phone.Screen());
            Assert.False((await new JsonApiRequests().GetUserProfileAsync(token)).HasCoachingPlan);
        }
    }
}
