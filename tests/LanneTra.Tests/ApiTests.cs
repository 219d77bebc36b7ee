/*
 * Runs end-to-end checks of JsonApiRequests against a backend started in this process on a
 * loopback port. TestServer starts that backend once, as the assembly loads, and passes its URL to
 * the client through an environment variable. It also offers helpers that register a fresh account
 * and build plan requirements. Each test first creates its own user with NewUser and works only
 * with that token, so the tests share one server but no account or data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>One replacement backend for the whole test run, on a free loopback port. It starts when the test
    /// assembly loads, so LANNETRA_API_URL is set before JsonApiRequests first reads it.</summary>
    public static class TestServer
    {
        public static string Url { get; private set; }

        [ModuleInitializer]
        internal static void Start()
        {
            // Port 0 asks for any free port, so the address read back from the started server, not
            // the one passed in, is what the client is pointed at.
            Url = ApiServer.Address(ApiServer.Start("http://127.0.0.1:0"));
            Environment.SetEnvironmentVariable("LANNETRA_API_URL", Url);
        }

        /// <summary>A plan of 30, 45 and 60 minute sessions a week, from a 1.2 km test, up to a date some days ahead.</summary>
        public static CoachingPlanRequirementsDTO Requirements(int days) => new CoachingPlanRequirementsDTO
        {
            EndsOn = DateTime.Now.AddDays(days), UserAvailability = new[] { 30, 45, 60 }, TestDistance = 1.2, TestMaximumHeartRate = 190, TestAverageHeartRate = 180,
        };

        /// <summary>Registers a new account and answers its token.</summary>
        public static async Task<(string Email, string Token)> NewUser(string password = "secret1")
        {
            var api = new JsonApiRequests();
            // A new GUID in the address keeps every call's account distinct, so neither tests nor
            // repeated runs ever reuse an email.
            string email = $"u{Guid.NewGuid():N}@example.org";
            await api.RegisterAsync(new RegisterDTO { Email = email, Password = password, ConfirmPassword = password });
            return (email, await api.AuthenticateAsync(new AuthenticationDTO { Email = email, Password = password }));
        }
    }

    public class ApiTests
    {
        /// <summary>
        /// xUnit builds a new ApiTests instance for each test, so each test gets its own client.
        /// </summary>
        readonly JsonApiRequests _api = new JsonApiRequests();

        [Fact]
        public async Task RegisterLogInAndReadTheProfile()
        {
            var (email, token) = await TestServer.NewUser();
            // The test expects no exception from this call for a freshly issued token; nothing
            // else about it is asserted.
            await _api.CheckExistingUserAsync(token);
            Assert.Equal(email, (await _api.GetUserProfileAsync(token)).Email);
        }

        [Fact]
        public async Task AWrongPasswordIsRefused()
        {
            var (email, _) = await TestServer.NewUser();
            // ThrowsAnyAsync also accepts derived exception types, so the test passes whatever
            // exception the client raises for the refused login.
            await Assert.ThrowsAnyAsync<Exception>(() => _api.AuthenticateAsync(new AuthenticationDTO { Email = email, Password = "wrong1" }));
        }

        [Fact]
        public async Task AnActivitySentIsFoundByIdsAndByDate()
        {
            var (_, token) = await TestServer.NewUser();
            var start = DateTime.Now.AddHours(-2);
            // The activity travels as a JSON string, and the answer carries the Id the server gave
            // it, which the three lookups below search for.
            var sent = await _api.SendActivityAsync(JsonConvert.SerializeObject(new ActivityDTO { ActivityType = ActivityType.Running, StartTime = start, TotalDistance = 5 }), token);

            Assert.Contains(sent.Id, await _api.GetActivitiesIdsFromApiAsync(token));
            Assert.Contains(await _api.SyncActivitiesAsync(token, new List<int>()), a => a.Id == sent.Id);
            // The date given is one minute after the activity's start, and the activity is still
            // expected among the results.
            Assert.Contains(await _api.SyncActivitiesFromDateAsync(token, start.AddMinutes(1)), a => a.Id == sent.Id);
        }

        // Three sessions a week (30, 45, 60 min); 1.2 km in the 6-minute test is a MAS of 12 km/h.
        [Fact]
        public async Task APlanGeneratedFromRequirementsIsReadBack()
        {
            var (_, token) = await TestServer.NewUser();
            await _api.GeneratePlanAsync(token, TestServer.Requirements(56));

            var plan = await _api.RequestGeneratedPlanV2Async(token);
            Assert.Equal(12, plan.Trainings.Count);
            // Week 1 must hold one session of each offered length; Assert.Equal compares the
            // sequences in order, so it must be 30, then 45, then 60.
            Assert.Equal(new[] { 30.0, 45, 60 }, plan.Trainings.Where(t => t.TrainingWeekNumber == 1).Select(t => t.TrainingDuration.TotalMinutes));
            var vma = plan.ExercisesProperties.Single(p => p.ExerciseType == ExerciseType.RunningVMATraining);
            // Speed follows from 1.2 km in 6 minutes: 1.2 × 60 / 6 = 12 km/h; the expected heart
            // rate is the test's 180 average, not the 190 maximum.
            Assert.Equal((12.0, 180.0), (vma.Speed, vma.HeartRate));
            // Generating a plan must also mark the user's profile as having one.
            Assert.True((await _api.GetUserProfileAsync(token)).HasCoachingPlan);
        }
    }
}
