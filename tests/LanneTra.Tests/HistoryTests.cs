using System;
using System.Collections.Generic;
using System.Linq;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    [Collection("device")]
    public class HistoryTests
    {
        readonly JsonApiRequests _api = new JsonApiRequests();

        // A new account made on the phone's sign-up screen; its token for the backend.
        (Phone Phone, string Token) SignedUp()
        {
            var phone = AppHost.NewPhone();
            string email = $"h{Guid.NewGuid():N}@example.org";
            foreach (var button in new[] { "intro_email", "intro_buttonRegister" })
            {
                phone.Run("tap " + button);
                if (phone.Find("register_email_edittext") != null) break;
                phone.Run("back");
            }
            phone.Run("type register_email_edittext " + email);
            phone.Run("type register_password_edittext secret1");
            phone.Run("type register_confirm_password_edittext secret1");
            phone.Run("tap register_button");
            return (phone, _api.AuthenticateAsync(new AuthenticationDTO { Email = email, Password = "secret1" }).Result);
        }

        static ActivityDTO Run(int daysAgo, double km, int minutes) => new ActivityDTO
        {
            ActivityType = ActivityType.Running, StartTime = DateTime.Today.AddDays(-daysAgo).AddHours(10),
            StopTime = DateTime.Today.AddDays(-daysAgo).AddHours(10).AddMinutes(minutes), TotalDuration = TimeSpan.FromMinutes(minutes),
            TotalDistance = km, AverageSpeed = km * 60 / minutes,
        };

        ActivityDTO OnServer(string token, ActivityDTO a) => _api.SendActivityAsync(JsonConvert.SerializeObject(a), token).Result;

        [Fact]
        public void ASyncBringsTheServersActivityAndSendsTheLocalOne()
        {
            var (phone, token) = SignedUp();
            OnServer(token, Run(2, 5, 30));
            new LocalStorageManager().SaveActivity(phone.Current, Run(1, 3, 20));

            phone.Run("tap history1Linear");

            var list = phone.Screen();
            Assert.Contains("\"5.00km\"", list);
            Assert.Contains("\"3.00km\"", list);
            Assert.Contains(_api.SyncActivitiesAsync(token, new List<int>()).Result, a => a.TotalDistance == 3);
        }

        [Fact]
        public void AnActivitysDetailShowsItsDistanceAndDuration()
        {
            var (phone, token) = SignedUp();
            OnServer(token, Run(2, 5, 30));

            phone.Run("tap history1Linear");
            phone.Run("item activities_historyActivity_listView 1");

            var detail = phone.Screen();
            Assert.Equal("DetailHistory", phone.Current.GetType().Name);
            Assert.Contains("\"5.00km\"", detail);
            Assert.Contains("\"30:00\"", detail);
        }

        [Fact]
        public void ADeleteRemovesTheActivityLocallyAndOnTheServer()
        {
            var (phone, token) = SignedUp();
            OnServer(token, Run(2, 5, 30));
            phone.Run("tap history1Linear");
            phone.Run("item activities_historyActivity_listView 1");

            phone.Run("menu 1");

            Assert.Empty(_api.GetActivitiesIdsFromApiAsync(token).Result);
            phone.Run("tap history1Linear");
            Assert.DoesNotContain("5.00km", phone.Screen());
        }
    }
}
