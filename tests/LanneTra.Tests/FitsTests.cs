using System;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Api;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>Fit points, the community ranking and the subscription purchase through the app's screens.</summary>
    [Collection("device")]
    public class FitsTests
    {
        // A new user logged in on the log-in screen (which fetches the fit tables from the server).
        static async Task<(Phone Phone, string Email)> LoggedIn()
        {
            // The token is dropped because the phone gets its own session by typing the email on
            // the log-in screen through AppHost.LoggedIn.
            var (email, _) = await TestServer.NewUser();
            var phone = AppHost.LoggedIn(email);
            return (phone, email);
        }

        [Fact]
        public async Task ASessionsFitPointsShowEachSourceAndTheTotalTheServerGives()
        {
            var (phone, email) = await LoggedIn();
            // Two hours back, so the 12.5-minute run lies wholly in the past when the summary
            // opens.
            var start = DateTime.Now.AddHours(-2);
            // What the session service hands the summary at the end of a 12:30 outdoor run.
            FreeRunSummaryActivity._outdoorActivity = new ActivityDTO
            {
                ActivityType = ActivityType.Running, FieldType = FieldType.Outdoor, StartTime = start, StopTime = start.AddMinutes(12.5),
                TotalDuration = TimeSpan.FromMinutes(12.5), TotalDistance = 2.1, AverageSpeed = 10, KiloCalories = 130,
            };
            // Started directly, the summary uses the static activity set just above instead of one
            // recorded by a session.
            phone.Run("start FreeRunSummaryActivity");
            phone.Run("notification");
            phone.Run("wait 1");

            // The server's tables: 1 point a minute and 1 for each 50 kcal.
            var screen = phone.Screen().Replace("\r", "");
            // The screen puts each source's view and its point view on consecutive lines at a
            // fixed indent, so matching both in one string pins the points to their row. The 130
            // kcal give 130 / 50 = 2.6, counted as 2, and the 12.5 minutes give 12, for a total of
            // 14.
            Assert.Contains("#sourceTextView TextView \"130 kcal burned\"\n      #pointTextView TextView \"2\"", screen);
            Assert.Contains("#sourceTextView TextView \"Free run\"\n      #pointTextView TextView \"12\"", screen);
            Assert.Contains("#sourceTextView TextView \"Total\"\n      #pointTextView TextView \"14\"", screen);
            phone.Run("tap sessionPointsSummaryNextButton");
            phone.Run("wait 1.5");
            // The gamification page shows the same 14 points over the screen's 500.
            Assert.Contains("#activity_gamification_points_textView TextView \"14 / 500\"", phone.Screen());
            phone.Run("tap activity_gamification_home_button"); // Home sends the run
            phone.Run("wait 1.5");
            // The server's total is read only after Home is tapped and the wait ends, because that
            // tap sends the run.
            Assert.Equal(14, ApiServer.Store.View(ApiServer.Store.ByEmail(email), "").TotalFitPoints);
        }

        [Fact]
        public async Task AnInvitationByEmailIsListedAndABadAddressIsRefused()
        {
            var (phone, email) = await LoggedIn();
            // A unique address, so the invitation list holds only this one friend.
            string friend = $"f{Guid.NewGuid():N}@example.org";
            phone.Run("tap settingsImageButton");
            phone.Run("tap referralPreference");

            phone.Run("type emailEditText " + friend);
            phone.Run("tap inviteButton");
            var screen = phone.Screen();
            Assert.Contains("#countTextView TextView \"0/1\"", screen);
            Assert.Contains("#refereeEmailReferralEditText TextView \"" + friend + "\"", screen);
            // The bad address must be refused both on screen and on the server, where Referred
            // still holds only the first friend.
            phone.Run("type emailEditText not-an-address");
            phone.Run("tap inviteButton");
            Assert.Contains("message: This email address is not valid.", phone.Screen());
            Assert.Equal(new[] { friend }, ApiServer.Store.ByEmail(email).Referred);
        }

        [Fact]
        public async Task YesterdaysStepsGiveTheirFitPoints()
        {
            var (phone, email) = await LoggedIn();
            try
            {
                phone.Run("steps 8000");
                // Restarting from the splash screen makes the app read the step count set just
                // before.
                phone.Run("start SplashScreenActivity");
                phone.Run("notification");
                phone.Run("wait 1");

                // 8 for the thousands of steps, 1 for more than 7,000.
                Assert.Contains("#sourceTextView TextView \"Total\"\n      #pointTextView TextView \"9\"", phone.Screen().Replace("\r", ""));
                Assert.Equal(9, ApiServer.Store.View(ApiServer.Store.ByEmail(email), "").TotalFitPoints);
            }
            finally
            {
                phone.Run("steps");
            }
        }

        [Fact]
        public async Task TheCommunityRankingListsUsersByTheirPoints()
        {
            var api = new JsonApiRequests();
            // Both users get their step points through the API before the viewer logs in, and
            // 900,000 steps against 700,000 put "more" above "less".
            var (less, lessToken) = await TestServer.NewUser();
            var (more, moreToken) = await TestServer.NewUser();
            await api.UpdateStepsFits(700_000, lessToken);
            await api.UpdateStepsFits(900_000, moreToken);
            var (phone, _) = await LoggedIn();

            phone.Run("tap fitsRelative");
            phone.Run("tap activity_gamification_community_button");

            // The all-time and month tabs must each give the same order.
            foreach (var tab in new[] { "alwaysButton", "monthButton" })
            {
                phone.Run("tap " + tab);
                var list = phone.Screen().Replace("\r", "");
                // Each name is matched as the email's local part followed by a closing quote and
                // newline, so one name can't match inside a longer one. A name that is not found
                // gives -1, which fails the ordering check.
                int first = list.IndexOf(more.Split('@')[0] + "\"\n"), second = list.IndexOf(less.Split('@')[0] + "\"\n");
                Assert.True(first > 0 && second > first, list);
                // Only the text between the two names, which is the higher user's row, must hold
                // 901.
                Assert.Contains("\"901\"", list.Substring(first, second - first)); // 900 for the steps, 1 for more than 7,000
            }
        }

        [Fact]
        public async Task ASubscriptionPurchaseEndsUnpaid()
        {
            var (phone, email) = await LoggedIn();
            phone.Run("tap settingsImageButton");
            phone.Run("tap subscriptionPreference");
            Assert.Contains("#unlockButton Button \"Start my free trial\"", phone.Screen());
            phone.Run("tap unlockButton");

            // The web command calls the checkout page's GetToken with a Stripe test token, as the
            // page's script would.
            phone.Run("web activityStripeCheckout_webview call GetToken tok_visa");

            // The purchase ends on the error dialog with no subscription stored, and closing the
            // dialog leaves the user on the checkout page.
            Assert.Contains("message: An error has occurred.", phone.Screen());
            Assert.Empty(ApiServer.Store.ByEmail(email).Subscriptions);
            phone.Run("dialog positive");
            Assert.Equal("StripeCheckoutActivity", phone.Current.GetType().Name);
        }
    }
}
