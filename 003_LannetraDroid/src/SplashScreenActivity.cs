/*
 * Splash screen that starts the app and decides where the user goes next. OnCreate sets the
 * culture and services, then either jumps straight to a running session or reads an optional deep
 * link and checks for a stored token. With a token it refreshes the locally cached fit tables,
 * validates the token against the server and opens the home screen; without one, or on a 401
 * response, it opens the intro screen. Separately it builds a Google Fit client that, once
 * connected, reads yesterday's step total, sends it to the server and posts a notification;
 * authInProgress keeps a single OAuth resolution running across activity recreation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Resources;
using LanneTra.Resources.Strings;
using Xamarin.Facebook;
using LanneTra.BLL.Requests;
using DrariZo.Models.DTO;
using System;
using Android.Support.V4.App;
using Android.Graphics;
using LanneTra.Droid.Services;
using System.Globalization;
using System.Threading;
using LanneTra.Droid.Activities;
using CrashlyticsKit;
using Answers = AnswersKit.Answers;
using Android.Gms.Common.Apis;
using Android.Gms.Common;
using Android.Gms.Fitness;
using Android.Gms.Fitness.Request;
using Android.Gms.Fitness.Data;
using static Android.Gms.Fitness.IHistoryApiExtensions;
using Android.Gms.Fitness.Result;
using Java.Util.Concurrent;
using System.Linq;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Lannetra.Droid;
using Lannetra.Droid.Models;
using Com.Bugfender.Sdk;

namespace LanneTra.Droid
{
    /// <summary>
    /// The IntentFilter lets links with the lannetraapp scheme open this activity, which is how
    /// ReadDeepLink receives Intent.Data.
    /// </summary>
    [Activity(Label = "Lannetra", MainLauncher = true, Name = "com.lannetra.lannetrabeta.SplashScreenActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        DataScheme = "lannetraapp",
        DataHost = "",
        Categories = new[] {
            Android.Content.Intent.CategoryDefault,
            Android.Content.Intent.CategoryBrowsable
        }
    )]
   public class SplashScreenActivity : AppCompatActivity
    {
        // VARIABLES
        private SyncActivities _syncActivities;
        // Holds the stored token and profile; created in InitializeServices, so it is null until
        // OnCreate has run that step.
        private LocalStorageManager _localStorageManager;
        // Server API used for token checks, profile, fit tables and step uploads; every call
        // passes _token or a freshly read token.
        private IApiRequests _requests;
        private NetworkConnectionManager _networkConnectionManager;
        // Starts as the thread culture and is replaced by CultureInfoManager's choice; it drives
        // the profile language code and the notification strings.
        private CultureInfo _cultureInfo;
        // Stays at the enum's default unless a redirect deep link sets it, and is passed as the
        // "redirect" extra on each HomeActivity intent.
        private NotificationRedirect _redirection;
        // Read in CheckExistingToken and reused by AutoAuthenticateAsync, UpdateUser and SyncFits,
        // so those must run after it is set.
        private string _token;
        private const int INTERVAL = 600;
        private ResourceManager _resourceManager;
        private bool autoAuthenticateStatus;
        // Request code for the Google Fit resolution screen; OnActivityResult uses it to tell that
        // result apart from any other.
        private const int OAUTH_REQUEST_CODE = 21;
        // True while a resolution screen is open, so a second connection failure does not start
        // another; saved and restored across recreation.
        private bool authInProgress;
        // Null when the device was offline or the Fit package missing at build time, and again
        // after DisconnectGoogleApiClient.
        GoogleApiClient _googleApiClient;

        //  On create activity ==> init and check for existing token
        protected override void OnCreate(Bundle bundle)
        {
            // The base call must come first so the activity is set up before the layout and
            // services are used.
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_splashScreen);

            _syncActivities = new SyncActivities(ApplicationContext);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;

            // The thread culture is only the starting point; DetermineCulture may return a
            // different one.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            //init 
            InitializeServices();

            // When a session is already running the deep link and token check are skipped, and
            // SessionActivity is opened instead.
            if (Droid.Services.SessionService.IS_ACTIVITY_STARTED)
            {
                Intent intent = new Intent(ApplicationContext, typeof(Droid.Activities.SessionActivity));
                StartActivity(intent);
            }
            else
            {
                ReadDeepLink();
                // The task is not awaited, so OnCreate carries on and builds the Fit client while
                // the token check runs after its delay.
                CheckExistingToken().ConfigureAwait(false);
            }

            // A non-null bundle means the activity is being recreated, so the saved authInProgress
            // flag is restored.
            if (bundle != null)
            {
                if (bundle.ContainsKey("authInProgress"))
                    authInProgress = bundle.GetBoolean("authInProgress");
            }

            // Built on every path, including the session branch, but it only connects later
            // through ConnectGoogleApiClient or an OAuth result.
            BuildGoogleApiClient();

            Crashlytics.Instance.Log("OnCreateSplashScreenActivity");
        }

        private void ReadDeepLink()
        {
            Android.Net.Uri uri = Intent.Data;
            // No data means the activity was started from the launcher, so the redirect keeps its
            // default.
            if(uri == null)
            {
                return;
            }
            // Converted to System.Uri so Authority and Segments can be used; links with any other
            // authority are ignored.
            System.Uri deepLinkUri = new System.Uri(uri.ToString());
            if (deepLinkUri.Authority == "redirect")
            {
                // int.Parse throws on a non-numeric segment, and no handler here catches it.
                int id = int.Parse(deepLinkUri.Segments[1]);
                _redirection = (NotificationRedirect)id;
            }
        }

        protected override void OnSaveInstanceState(Bundle bundle)
        {
            // Persisting the flag stops a recreated activity from opening a second resolution
            // screen while the first is still showing.
            bundle.PutBoolean("authInProgress", authInProgress);
            base.OnSaveInstanceState(bundle);
        }

        // Handles the result of the Google Fit resolution started in the connection-failed
        // listener; any other request code re-runs the automatic login.
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == OAUTH_REQUEST_CODE)
            {
                authInProgress = false;

                // Only an accepted resolution retries the connection; a cancelled one leaves the
                // client disconnected with the flag cleared.
                if (resultCode == Result.Ok)
                {
                    // Connecting while already connecting or connected is skipped, so repeated
                    // results do not stack connection attempts.
                    if (!_googleApiClient.IsConnecting && !_googleApiClient.IsConnected)
                    {
                        _googleApiClient.Connect();
                    }
                }
            }
            else
            {
                AutoAuthenticateAsync();
            }
        }

        // check for existing token and go to correct activity
        private async Task CheckExistingToken()
        {
            Crashlytics.Instance.Log("OnCheckExistingTokenSplashScreen");

            _token = _localStorageManager.ReadToken(ApplicationContext);
            // Keeps the splash visible for at least half a second before navigation.
            await Task.Delay(500);
            if (string.IsNullOrEmpty(_token))
            {
                Crashlytics.Instance.Log("OnGoToStartNoTokenSplashScreen");

                GotoStartScreen();
            }
            else
            {
                try
                {
                    // SyncFits is not awaited and catches its own errors, so table downloads run
                    // alongside the login check and cannot reach this catch.
                    SyncFits();

                    // Async void, so its exceptions also cannot reach this catch; it handles them
                    // itself and chooses the next screen.
                    AutoAuthenticateAsync();

                    // Only this awaited call's failures end up in the catch below.
                    await _syncActivities.CleanOldActiviesAsync();
                }
                catch (Exception ex)
                {
                    Crashlytics.Instance.RecordException(ex);
                }
            }
        }

        private void GotoStartScreen()
        {
            // USER NOT LOGGED YET ==> go to first screen
            Intent intent = new Intent(ApplicationContext, typeof(IntroActivity));
            StartActivity(intent);
        }

        // Creates the storage, API and connectivity helpers; every later method depends on these
        // fields being set.
        private void InitializeServices()
        {
            _localStorageManager = new LocalStorageManager();
            _requests = new JsonApiRequests();
            _networkConnectionManager = new NetworkConnectionManager(this);
        }

        // Fetches the profile, stamps it with this device's platform, app version, language code,
        // manufacturer and model and OS release, caches it locally, then sends it back to the
        // server.
        private async Task UpdateUser()
        {
            try
            {
                UserDTO userProfile = await _requests.GetUserProfileAsync(_token);

                // Tags the logging session with the user's email so device logs can be matched to
                // the account.
                Bugfender.SetDeviceString("user.email", userProfile.Email);

                userProfile.Device = DevicePlatform.Android;
                userProfile.AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
                userProfile.Idiom = _cultureInfo.TwoLetterISOLanguageName;
                userProfile.DeviceModel = Android.OS.Build.Manufacturer + " - " + Android.OS.Build.Model;
                userProfile.OSVersion = Android.OS.Build.VERSION.Release;

                // Saved before the edit call, so the local copy holds the device details even if
                // the server update fails.
                _localStorageManager.SaveProfile(ApplicationContext, userProfile);

                var user = await _requests.EditUserProfileAsync(userProfile, _token);
            }
            catch (Exception ex)
            {
                Crashlytics.Instance.RecordException(ex);
            }
        }

        // Validates the token and picks the next screen: a valid token or any non-401 failure
        // opens HomeActivity, a 401 response opens the intro screen, and no connection opens
        // HomeActivity without checking.
        private async void AutoAuthenticateAsync()
        {
            // Offline users still reach the home screen, but the Fit client is not connected on
            // this path.
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    // Check if token is still valid
                    await _requests.CheckExistingUserAsync(_token);

                    Crashlytics.Instance.Log("OnGoToMainGoodTokenSplashScreen");

                    // Not awaited; the profile refresh runs in the background while navigation
                    // proceeds.
                    UpdateUser();

                    //Analytics
                    Answers.Instance.LogLogin("Automatic Login", true, null);

                    Intent intent = new Intent(ApplicationContext, typeof(Droid.Activities.HomeActivity));
                    intent.PutExtra("redirect", (int)_redirection);
                    this.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    autoAuthenticateStatus = false;

                    //Analytics
                    Answers.Instance.LogLogin("Automatic Login", false, null);

                    // Only a WebException wrapped as the inner exception is inspected for the HTTP
                    // status; other failures go to the home screen.
                    if (ex.InnerException != null && ex.InnerException.GetType() == typeof(WebException))
                    {
                        HttpWebResponse response = ((WebException)ex.InnerException).Response as HttpWebResponse;
                        // A 401 means the server rejected the token, so the user is sent to log in
                        // again.
                        if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            Crashlytics.Instance.Log("OnGoToStartTokenNoLongerValidSplashScreen");

                            GotoStartScreen();
                        }
                        else
                        {
                            Crashlytics.Instance.Log("OnGoToMainOtherProblemSplashScreen");

                            Intent intent = new Intent(ApplicationContext, typeof(Droid.Activities.HomeActivity));
                            intent.PutExtra("redirect", (int)_redirection);
                            this.StartActivity(intent);
                        }
                    }
                    else
                    {
                        Crashlytics.Instance.Log("OnGoToMainOtherProblemSplashScreen");

                        Intent intent = new Intent(ApplicationContext, typeof(Droid.Activities.HomeActivity));
                        intent.PutExtra("redirect", (int)_redirection);
                        this.StartActivity(intent);
                    }
                }
                finally
                {
                    // Runs after both success and failure, so an online start always attempts the
                    // Fit connection when a client was built.
                    ConnectGoogleApiClient();
                }
            }
            else
            {
                Crashlytics.Instance.Log("OnGoToMainNoInternetSplashScreen");

                Intent intent = new Intent(ApplicationContext, typeof(Droid.Activities.HomeActivity));
                intent.PutExtra("redirect", (int)_redirection);
                this.StartActivity(intent);
            }
        }

        // Re-downloads the fit tables only when the server version differs from the stored one or
        // tables are missing; otherwise nothing is fetched beyond the version.
        private async Task SyncFits()
        {
            try
            {
                string localVersion = FitStorageManager.GetVersion();
                string remoteVersion = await _requests.GetFitRanksVersionAsync(_token);                

                if(remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    // The response is a JSON string, deserialised here and converted into storage
                    // models before replacing the stored distribution.
                    List<FitPointsDistributionDTO> distribution = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _requests.GetFitsDistributionAsync(_token));
                    List<FitPointsDistributionModel> fitsDistribution = new List<FitPointsDistributionModel>();
                    foreach(FitPointsDistributionDTO dist in distribution)
                    {
                        fitsDistribution.Add(FitPointsDistributionHelper.ConvertIntoModel(dist));
                    }
                    FitStorageManager.ReplaceFitPointsDistribution(fitsDistribution);
                    // Bonus distribution is stored straight from its DTOs with no model
                    // conversion.
                    FitStorageManager.ReplaceBonusFitPointsDistribution(JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(await _requests.GetBonusFitsDistributionAsync(_token)));

                    var ranks = JsonConvert.DeserializeObject<List<FitRankDTO>>(await _requests.GetFitsRankAsync(_token));
                    List<FitRanksModel> fitsRanksModels = new List<FitRanksModel>();
                    foreach (FitRankDTO rank in ranks)
                    {
                        // Each rank's icon is downloaded and saved under its label before the
                        // ranks themselves are replaced.
                        _localStorageManager.SaveGamificationRankImageBitmap(this, rank.FitRankIconUri, rank.FitRankLabel);
                        // The remote version is stored with each rank, which is presumably how
                        // GetVersion later compares against the server.
                        fitsRanksModels.Add(FitRanksHelper.ConvertIntoModel(rank, remoteVersion));
                    }
                    FitStorageManager.ReplaceRanks(fitsRanksModels);
                }
            }
            catch(Exception ex)
            {
                // Any failure, including a partial update, is only logged; tables replaced before
                // the failure stay replaced.
                Crashlytics.Instance.RecordException(ex);
            }
        }

        // Online only when an active network exists and reports both available and connected.
        public bool IsDeviceOnline()
        {
            ConnectivityManager cm = (ConnectivityManager)GetSystemService(ConnectivityService);
            return cm.ActiveNetworkInfo != null &&
                               cm.ActiveNetworkInfo.IsAvailable &&
                               cm.ActiveNetworkInfo.IsConnected;
        }

        // GetPackageInfo throws when the package is not installed, so any exception counts as not
        // installed.
        private bool IsPackageInstalled(string packagename, Android.Content.PM.PackageManager packageManager)
        {
            try
            {
                packageManager.GetPackageInfo(packagename, 0);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        // The client is built only when the device is online and the Fit app package is present;
        // otherwise _googleApiClient stays null and connect calls do nothing.
        private void BuildGoogleApiClient() //accessing the google fit api to retrieve the steps data
        {
            if (IsDeviceOnline() && IsPackageInstalled("com.google.android.apps.fitness", this.PackageManager))
            {
                _googleApiClient =
                    new GoogleApiClient.Builder(this)
                    .AddApi(FitnessClass.HISTORY_API)
                    .AddScope(FitnessClass.ScopeActivityRead)
                    .UseDefaultAccount()
                    .AddConnectionCallbacks(
                        connectionHint =>
                        {
                            // Steps are read on each successful connection.
                            RequestSteps();
                        },
                        cause =>
                        {
                            // The connection has been interrupted.
                        }
                    )
                    .AddOnConnectionFailedListener(result =>
                    {
                        // Failures without a resolution are dropped silently.
                        if (!result.HasResolution)
                            return;
                        if (!authInProgress)
                        {
                            try
                            {
                                // Set before starting the resolution so a second failure arriving
                                // meanwhile does not open another screen.
                                authInProgress = true;
                                result.StartResolutionForResult(this, OAUTH_REQUEST_CODE);
                            }
                            catch (IntentSender.SendIntentException e)
                            {
                                // Cleared again if the resolution intent could not be sent,
                                // allowing a later retry.
                                authInProgress = false;
                            }
                        }
                    })
                    .Build();
            }
        }

        public void ConnectGoogleApiClient()
        {
            // Safe to call when no client was built; it does nothing then.
            if(_googleApiClient != null)
            {
                if (!_googleApiClient.IsConnected && !_googleApiClient.IsConnecting)
                {
                    _googleApiClient.Connect();
                }
            }            
        }

        public void DisconnectGoogleApiClient()
        {
            if (_googleApiClient != null)
            {
                // Only a connected client is disconnected and released; once nulled,
                // ConnectGoogleApiClient does nothing until BuildGoogleApiClient runs again.
                if (_googleApiClient.IsConnected)
                {
                    _googleApiClient.Disconnect();
                    _googleApiClient.Dispose();
                    _googleApiClient = null;
                }
            }
        }

        // Converts to UTC and counts milliseconds since the Unix epoch; for example 1970-01-02
        // 00:00 UTC gives 86,400,000.
        private Int64 GetMsSinceEpochAsLong(DateTime dateTime) => (Int64)(dateTime.ToUniversalTime().Subtract(new System.DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc))).TotalMilliseconds;

        // Requests step deltas summed into one-day buckets from yesterday's local midnight to
        // today's local midnight, which is the whole of yesterday.
        private DataReadRequest BuildFetchRequest() //looking to retrieve the data on steps
        {

            try
            {

                DateTime date = DateTime.Now;
                date = date.AddDays(-1);
                long start = GetMsSinceEpochAsLong(date.Date);

                date = DateTime.Now;
                long end = GetMsSinceEpochAsLong(date.Date);

                DataReadRequest readRequest =
                // request Read (aggregateRequest)
                new DataReadRequest.Builder()
                        .Aggregate(DataType.TypeStepCountDelta, DataType.AggregateStepCountDelta)
                        .BucketByTime(1, TimeUnit.Days)
                        .SetTimeRange(start, end, TimeUnit.Milliseconds)
                        .Build();

                return readRequest;
            }
            catch (Exception e)
            {
                // Any failure yields null, which RequestSteps treats as nothing to read.
                return null;
            }


        }

        // Async void called from the connection callback; it takes the last bucket and its last
        // data point as yesterday's step total and passes it on.
        private async void RequestSteps()
        {
            DataReadRequest readRequest = BuildFetchRequest();
            if (readRequest != null)
            {
                // Uses the client directly, so it relies on the connection that triggered this
                // call still being open.
                DataReadResult dataReadResult = await FitnessClass.HistoryApi.ReadDataAsync(_googleApiClient, readRequest);
                if (dataReadResult.Buckets != null)
                {
                    // Empty bucket lists, empty datasets and missing points all end quietly with
                    // no upload.
                    if (dataReadResult.Buckets.Count() > 0)
                    {
                        //this part is interesting, no need to loop on the points but Last work fine
                        Bucket bucket = dataReadResult.Buckets.Last();
                        if (bucket.DataSets != null)
                        {
                            if (bucket.DataSets.Count() > 0)
                            {
                                try
                                {
                                    DataSet dataSet = bucket.GetDataSet(DataType.TypeStepCountDelta);
                                    if (dataSet != null)
                                        if (dataSet.DataPoints.Count() > 0)
                                        {
                                            DataPoint point = dataSet.DataPoints.Last();
                                            if (point != null)
                                            {
                                                // The aggregate step field is read as an int and
                                                // sent as the day's count.
                                                int daySteps = point.GetValue(Field.FieldSteps).AsInt();
                                                UpdateUserSteps(daySteps);
                                            }
                                        }
                                }
                                catch (Exception e)
                                { }
                            }
                        }
                    }
                }
            }
        }

        // Uploads the step count, then posts a notification whose tap opens
        // GamificationSessionFits with the steps and the fit points from the locally stored
        // profile.
        private async void UpdateUserSteps(int daySteps)
        {
            try
            {
                // The token is read from storage again here instead of using _token.
                await _requests.UpdateStepsFits(daySteps, _localStorageManager.ReadToken(this));
                Intent notificationIntent = new Intent(ApplicationContext, typeof(GamificationSessionFits));
                Bundle bundle = new Bundle();
                bundle.PutInt("steps", daySteps);                
                // Read from the cached profile saved by UpdateUser, so it reflects that local
                // copy, not the server's value after this upload.
                int before = this._localStorageManager.ReadUserProfile(this).TotalFitPoints;                
                bundle.PutInt("fitsBeforeUpdate", before);
                notificationIntent.PutExtras(bundle);
                // Builds the message as part1, the step count, then part2, in the chosen culture;
                // for 5000 steps it is part1 + " 5000 " + part2.
                string notificationText = string.Format("{0} {1} {2}", _resourceManager.GetString("app-stepsDonePart1", _cultureInfo), daySteps, _resourceManager.GetString("app-stepsDonePart2", _cultureInfo));

                // UpdateCurrent with request code 0 replaces the extras of an earlier pending
                // intent, so the notification always carries the latest values.
                PendingIntent contentIntent = PendingIntent.GetActivity(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);

                Notification notification = new NotificationCompat.Builder(this, "71")
                     .SetContentText(notificationText)
                     .SetContentIntent(contentIntent)
                     .SetAutoCancel(true)
                     .SetStyle(new NotificationCompat.BigTextStyle().BigText(notificationText))
                     .SetSmallIcon(Droid.Resource.Drawable.FStatusBarWhite)
                     .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Droid.Resource.Drawable.FStatusBarWhite))
                     .SetPriority(NotificationCompat.PriorityMax)
                     .SetVibrate(new long[100])
                     .Build();
                // A fixed ID means each new step notification replaces the previous one instead of
                // adding another.
                int NOTIFICATION_ID = 1;
                var notificationManager = (Android.App.NotificationManager)GetSystemService(NotificationService);
                
                notificationManager.Notify(NOTIFICATION_ID, notification);

            }
            catch (Exception e) { }
        }
    }
}
