/*
 * Checks the app's history screens against the backend. Each test registers a new account through
 * JsonApiRequests and logs it in on the log-in screen. It then puts runs on the server or in the
 * phone's local storage and drives the history list, a run's detail and its share menu. The Run
 * helper dates each run some days back at 10:00 and derives its speed, and OnServer posts the runs
 * as JSON. Results are read from the rendered screen and back through the server's API.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL.Requests;
using LanneTra.Device;
using LanneTra.Droid;
using LanneTra.Droid.Services;
using Newtonsoft.Json;
using Xunit;

namespace LanneTra.Tests
{
    [Collection("device")]
    public class HistoryTests
    {
        readonly JsonApiRequests _api = new JsonApiRequests();

        // A new account logged in on a fresh phone's login screen; its token for the backend.
        (Phone Phone, string Token) LoggedIn()
        {
            string email = $"h{Guid.NewGuid():N}@example.org";
            // These facts are synchronous, so each async API call runs on the thread pool and the
            // test waits for its result.
            Task.Run(() => _api.RegisterAsync(new RegisterDTO { Email = email, Password = "secret1", ConfirmPassword = "secret1" })).Wait();
            var token = Task.Run(() => _api.AuthenticateAsync(new AuthenticationDTO { Email = email, Password = "secret1" })).Result;
            // The account's password matches AppHost.LoggedIn's default, so the log-in screen
            // accepts it.
            return (AppHost.LoggedIn(email), token);
        }

        /// <summary>
        /// AverageSpeed is in km per hour: 5 km in 30 minutes gives 5 * 60 / 30 = 10.
        /// </summary>
        static ActivityDTO Run(int daysAgo, double km, int minutes) => new ActivityDTO
        {
            ActivityType = ActivityType.Running, StartTime = DateTime.Today.AddDays(-daysAgo).AddHours(10),
            StopTime = DateTime.Today.AddDays(-daysAgo).AddHours(10).AddMinutes(minutes), TotalDuration = TimeSpan.FromMinutes(minutes),
            TotalDistance = km, AverageSpeed = km * 60 / minutes,
        };

        /// <summary>
        /// Blocks until the post ends and returns the activity the server sends back.
        /// </summary>
        ActivityDTO OnServer(string token, ActivityDTO a) => Task.Run(() => _api.SendActivityAsync(JsonConvert.SerializeObject(a), token)).Result;

        [Fact]
        public void ASyncBringsTheServersActivityAndSendsTheLocalOne()
        {
            var (phone, token) = LoggedIn();
            // One run is only on the server, two days back, and one is only in local storage, a
            // day back, so the sync must both fetch and send.
            OnServer(token, Run(2, 5, 30));
            new LocalStorageManager().SaveActivity(phone.Current, Run(1, 3, 20));

            phone.Run("tap history1Linear");
            // Pulling the list down starts the sync.
            phone.Run("pull refreshLayout top");

            var list = phone.Screen();
            Assert.Contains("\"5.00km\"", list);
            Assert.Contains("\"3.00km\"", list);
            // The server's list, fetched with an empty id list, must now hold the local 3 km run,
            // which shows it was sent.
            Assert.Contains(Task.Run(() => _api.SyncActivitiesAsync(token, new List<int>())).Result, a => a.TotalDistance == 3);
        }

        [Fact]
        public void AnActivitysDetailShowsItsDistanceAndDuration()
        {
            var (phone, token) = LoggedIn();
            var run = Run(2, 5, 30);
            // The two fixes are 0.04 degrees of latitude apart, about 4.45 km. The detail's 5.00km
            // therefore shows the run's stored distance rather than one measured from the points.
            run.LocationPoints = new List<LocationPointDTO>
            {
                new LocationPointDTO { Latitude = 50.85, Longitude = 4.35, Time = run.StartTime },
                new LocationPointDTO { Latitude = 50.89, Longitude = 4.35, Time = run.StopTime },
            };
            OnServer(token, run);

            phone.Run("tap history1Linear");
            phone.Run("item activities_historyActivity_listView 1");

            var detail = phone.Screen();
            Assert.Equal("DetailHistory", phone.Current.GetType().Name);
            Assert.Contains("\"5.00km\"", detail);
            // The detail shows 30 minutes as 30:00, and the share text gives the same duration as
            // 1800 seconds.
            Assert.Contains("\"30:00\"", detail);
            phone.Run("menu 0");
            Assert.Contains("#textview_titlesharemenu TextView \"How do you want to share?\"", phone.Screen());
            var share = phone.Run("tap imagebutton_map_sharemenu");
            Assert.Contains("[share] fitness.runs", share);
            Assert.Contains("fitness:distance:value=5,", share);
            Assert.Contains("fitness:duration:value=1800,", share);
        }

        [Fact]
        public void APictureOfARunIsSavedAndShared()
        {
            var (phone, token) = LoggedIn();
            OnServer(token, Run(2, 5, 30));
            // A 1 x 1 PNG as the camera's picture.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
            // The camera's picture comes from this file, which the photo command hands to the app.
            string picture = Path.Combine(phone.DataFolder, "camera.png");
            File.WriteAllBytes(picture, png);
            phone.Run("tap history1Linear");
            phone.Run("item activities_historyActivity_listView 1");
            phone.Run("menu 0");
            phone.Run("tap imagebutton_camera_sharemenu");
            try
            {
                phone.Run("photo " + picture);
                phone.Run("dialog item 0");

                Assert.Contains("[toast] Picture saved.", phone.Run("tap downloadOnDeviceImageButton"));
                // Exactly one saved share file must exist under the data folder, and its bytes
                // must be the camera's PNG unchanged.
                var saved = Assert.Single(Directory.GetFiles(phone.DataFolder, "lannetra_share_*.jpg", SearchOption.AllDirectories));
                Assert.Equal(png, File.ReadAllBytes(saved));
                Assert.Contains("[share] photos: 1080x1080", phone.Run("tap shareButton"));
                phone.Run("dialog positive");
                Assert.Equal("DetailHistory", phone.Current.GetType().Name);
            }
            finally
            {
                phone.Run("photo");
            }
        }

        [Fact]
        public void ADeleteRemovesTheActivityLocallyAndOnTheServer()
        {
            var (phone, token) = LoggedIn();
            OnServer(token, Run(2, 5, 30));
            phone.Run("tap history1Linear");
            phone.Run("item activities_historyActivity_listView 1");

            // Menu item 1 on the detail deletes the run. Afterwards the server holds no ids and
            // the list no longer shows the 5 km run.
            phone.Run("menu 1");

            Assert.Empty(Task.Run(() => _api.GetActivitiesIdsFromApiAsync(token)).Result);
            phone.Run("tap history1Linear");
            Assert.DoesNotContain("5.00km", phone.Screen());
        }
    }
}
