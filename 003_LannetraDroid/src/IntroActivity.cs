/*
 * Runs the app's intro screen: a paged intro with a page indicator, buttons that open the sign-in,
 * registration and business screens, and a Facebook sign-in flow. Tapping the Facebook button
 * starts the SDK login, and its result comes back through OnActivityResult to the callback
 * manager. On success, a progress dialog is shown and a Graph request fetches the user's email.
 * The code then registers or logs the user in, stores the token, login and profile, starts a
 * fit-data sync, and opens the home screen. The progress dialog and the _register flag are shared
 * across these async steps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Widget;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;

using LanneTra.Droid.Library;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Activities;
using LanneTra.BLL.Requests;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using DrariZo.Models;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using DrariZo.Models.DTO;
using Lannetra.Droid.Models;
using AnswersKit;

namespace LanneTra.Droid
{
    /// <summary>
    /// Locked to portrait and built on FragmentActivity, because the intro pager adapter needs
    /// SupportFragmentManager.
    /// </summary>
    [Activity(Label = "IntroActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class IntroActivity : FragmentActivity
    {
        #region Private Properties
        /// <summary>
        /// View and helper fields are all assigned in OnCreate or InitializeViewComponents and are
        /// only valid after SetContentView.
        /// </summary>
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        LocalStorageManager _storageManager;
        ViewPager _viewPager;
        CirclePageIndicator _indicator;
        Button _facebookButton;
        Button _emailButton;
        Button _atWorkButton;
        TextView _notRegisteredTextView;
        Button _registerButton;
        #endregion

        #region Public Properties
        public ExternalLoginDTO _selectedProvider;
        /// <summary>
        /// API client created in OnCreate and used by every network step of the Facebook flow and
        /// the fit sync.
        /// </summary>
        public IApiRequests _requests;
        #endregion

        #region Facebook

        /// <summary>
        /// The callback manager receives activity results from OnActivityResult and routes them to
        /// _loginCallback once that callback has been registered with LoginManager.
        /// </summary>
        ICallbackManager _callbackManager;
        FacebookCallback<Xamarin.Facebook.Login.LoginResult> _loginCallback;
        /// <summary>
        /// Set to true only on the new-account path in FacebookConnectUser, so that
        /// LoginWithFacebook logs the registration event for that sign-in.
        /// </summary>
        bool _register;
        #endregion

        #region Progress Dialog

        /// <summary>
        /// Created only in FacebookLoginSuccess, so it is null until a Facebook login succeeds;
        /// FacebookLoginError therefore uses a null-conditional dismiss.
        /// </summary>
        ProgressDialog _progressDialog;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.intro);

            // Every string lookup on this screen uses _resourceManager with _cultureInfo. The
            // culture starts as the thread's culture and is then replaced by whatever
            // DetermineCulture returns.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            //Current Culture
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _storageManager = new LocalStorageManager();

            _requests = new JsonApiRequests();

            // Initialize ViewPager
            InitializeViewComponents();
            // Must follow InitializeViewComponents, which assigns the controls styled here; that
            // method in turn needs _resourceManager and _cultureInfo set above for the button
            // texts.
            InitializeFontTypeFace();

            PagerAdapter adapter = new IntroPagerAdapter(SupportFragmentManager);
            _viewPager.Adapter = adapter;
            // The indicator is bound after the adapter is set, so it reads the page count from
            // that adapter.
            _indicator.SetViewPager(_viewPager);

            // The Facebook button is wired separately in InitializeViewComponents; these three
            // buttons only open other activities.
            _registerButton.Click += (a, b) => { StartActivity(typeof(AuthenticateActivity)); };
            _emailButton.Click += (a, b) => { StartActivity(typeof(RegisterActivity)); };
            _atWorkButton.Click += (sender, e) => { StartActivity(typeof(BusinessIntroActivity)); };


            // Created once per activity instance but registered with LoginManager only when the
            // Facebook button is tapped.
            _callbackManager = CallbackManagerFactory.Create();
            _loginCallback = new FacebookCallback<Xamarin.Facebook.Login.LoginResult>
            {
                HandleSuccess = FacebookLoginSuccess,
                HandleCancel = FacebookLoginCanceled,
                HandleError = FacebookLoginError
            };
        }

        public override void OnBackPressed()
        {
            // Finishes this activity together with the activities below it in the task that share
            // its affinity, so Back leaves rather than returning to an earlier screen.
            FinishAffinity();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Without this forwarding the Facebook SDK never delivers the login outcome to
            // _loginCallback.
            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        private void _facebookButton_Click(object sender, EventArgs e)
        {
            LoginManager.Instance.RegisterCallback(_callbackManager, _loginCallback);
            // Requests only the profile and email read permissions; the email is needed later as
            // the user name.
            LoginManager.Instance.LogInWithReadPermissions(this, new string[] { "public_profile", "email" });
        }

        private void FacebookLoginSuccess(LoginResult obj)
        {
            // Stays visible until a later step of the flow dismisses it on success or on failure.
            _progressDialog = new ProgressDialog(this, Resource.Style.ProgressDialogTheme);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            var graphCallback = new GraphCallback();
            graphCallback.RequestCompleted += GraphCB_RequestCompleted;

            // Asks the Graph API only for the email field, using the token the login just
            // produced.
            var request = new GraphRequest(AccessToken.CurrentAccessToken, "/me?fields=email", null, HttpMethod.Post, graphCallback);
            request.ExecuteAsync();
        }

        void GraphCB_RequestCompleted(object sender, GraphResponseEventArgs e)
        {
            // On a Graph error the flow stops here with only the dialog dismissed.
            if (e.Response.Error == null)
            {
                // Idiom is the two-letter language of the resolved culture, such as "fr".
                // DeviceModel joins manufacturer and model, such as "samsung - SM-G960F".
                var model = new FacebookLoginDTO
                {
                    Device = DevicePlatform.Android,
                    AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName,
                    Idiom = _cultureInfo.TwoLetterISOLanguageName,
                    OSVersion = Android.OS.Build.VERSION.Release,
                    DeviceModel = Android.OS.Build.Manufacturer + " - " + Android.OS.Build.Model,
                    ExternalAccessToken = AccessToken.CurrentAccessToken.Token,
                    Provider = "Facebook",
                    UserName = e.Response.JSONObject.GetString("email"),
                };

                // Not awaited; FacebookConnectUser handles its own exceptions by dismissing the
                // dialog.
                FacebookConnectUser(model);
            }
            else
                _progressDialog.Dismiss();
        }

        /// <summary>
        /// Nothing to undo here, because the progress dialog is only created after a successful
        /// login.
        /// </summary>
        private void FacebookLoginCanceled()
        {
        }

        private void FacebookLoginError(FacebookException obj)
        {
            _progressDialog?.Dismiss();
        }

        private async Task FacebookConnectUser(FacebookLoginDTO model)
        {
            try
            {
                // Checks by Facebook user id whether an account already exists; false leads to
                // registration, true to a plain external login.
                if (!await _requests.CheckUserLoginAsync(model.Provider, AccessToken.CurrentAccessToken.UserId))
                {
                    Answers.Instance.LogLogin("Facebook Register", true, null);

                    AnalyticsService.SignUpEvent(this);

                    // Must be set before LoginWithFacebook runs, since that method reads it to
                    // decide whether to log the registration event.
                    _register = true;

                    var facebookToken = await _requests.RegisterExternalUser(model);
                    await LoginWithFacebook(facebookToken);
                }
                else
                {
                    // Existing user: the Facebook access token is exchanged for the API token used
                    // by every later request.
                    var token = await _requests.LoginExternalUserAsync(model.Provider, AccessToken.CurrentAccessToken.Token);

                    await LoginWithFacebook(token);
                }
            }
            catch (Exception)
            {
                // Any failure in the check, registration or login leaves the user on this screen
                // with the dialog closed.
                _progressDialog.Dismiss();
            }
        }

        private async Task LoginWithFacebook(string token)
        {
            try
            {
                // The profile is fetched before anything is stored, so a failure here saves
                // neither token nor profile.
                var profile = await _requests.GetUserProfileAsync(token);
                _storageManager.SaveToken(this, token);
                _storageManager.SaveLogin(this, new AuthenticationDTO { Email = profile.Email });
                _storageManager.SaveProfile(this, profile);

                Answers.Instance.LogLogin("Facebook Login", true, null);

                // Started without being awaited, so it runs alongside navigation to the home
                // screen; its errors are swallowed inside SyncFits.
                SyncFits(token);

                if (_register)
                {
                    // Logged only on the path where FacebookConnectUser created the account.
                    AnalyticsService.RegisterEvent(this, profile, 1);
                }

                _progressDialog.Dismiss();

                var intent = new Intent(ApplicationContext, typeof(LanneTra.Droid.Activities.HomeActivity));
                // HomeActivity is started from the application context, and this activity is not
                // finished here.
                StartActivity(intent);
            }
            catch
            {
                _progressDialog.Dismiss();
            }
        }

        private async Task SyncFits(string token)
        {
            try
            {
                var localVersion = FitStorageManager.GetVersion();
                var remoteVersion = await _requests.GetFitRanksVersionAsync(token);

                // Downloads again when the versions differ or the local tables are absent. For
                // example, local version 3 and remote 4 trigger a refresh, while 4 and 4 with
                // tables present skip it.
                if (remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    var DTOFitPoints = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _requests.GetFitsDistributionAsync(token));
                    var fitPoints = new List<FitPointsDistributionModel>();
                    foreach (var point in DTOFitPoints)
                    {
                        fitPoints.Add(Lannetra.Droid.FitPointsDistributionHelper.ConvertIntoModel(point));
                    }
                    // Each table is replaced wholesale in turn: point distribution, then bonus
                    // distribution, then ranks.
                    FitStorageManager.ReplaceFitPointsDistribution(fitPoints);

                    FitStorageManager.ReplaceBonusFitPointsDistribution(JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(await _requests.GetBonusFitsDistributionAsync(token)));
                    var DTORanks = JsonConvert.DeserializeObject<List<FitRankDTO>>(await _requests.GetFitsRankAsync(token));
                    var ranks = new List<FitRanksModel>();
                    foreach (var rank in DTORanks)
                    {
                        // Saves each rank's icon bitmap under its label, and each rank model is
                        // built with remoteVersion.
                        _storageManager.SaveGamificationRankImageBitmap(this, rank.FitRankIconUri, rank.FitRankLabel);
                        ranks.Add(Lannetra.Droid.FitRanksHelper.ConvertIntoModel(rank, remoteVersion));
                    }
                    FitStorageManager.ReplaceRanks(ranks);

                }
            }
            catch
            {
            }
        }

        #region Private Methods
        /// <summary>
        /// Must run after SetContentView in OnCreate, since every lookup reads from the intro
        /// layout.
        /// </summary>
        void InitializeViewComponents()
        {
            // Instantiate _viewPager
            _viewPager = FindViewById<ViewPager>(Resource.Id.intro_pager);
            // Instantiate _indicator
            _indicator = FindViewById<CirclePageIndicator>(Resource.Id.intro_indicator);
            _facebookButton = FindViewById<Button>(Resource.Id.intro_facebook);
            _emailButton = FindViewById<Button>(Resource.Id.intro_email);
            _registerButton = FindViewById<Button>(Resource.Id.intro_buttonRegister);
            _atWorkButton = FindViewById<Button>(Resource.Id.intro_atWork);
            // Instantiate _notRegisteredTextView
            _notRegisteredTextView = FindViewById<TextView>(Resource.Id.intro_notRegisteredText);
            // Replaces the button's paint flags with underline only, so the register button is
            // drawn like a link.
            _registerButton.PaintFlags = PaintFlags.UnderlineText;

            _facebookButton.Click += _facebookButton_Click;

            _registerButton.Text = _resourceManager.GetString("app-authenticate-createAccount", _cultureInfo);
            _notRegisteredTextView.Text = _resourceManager.GetString("app-authenticate-noAccount", _cultureInfo);
            _emailButton.Text = _resourceManager.GetString("app-authenticate-connect", _cultureInfo);
            _facebookButton.Text = _resourceManager.GetString("app-authenticate-facebookLogin", _cultureInfo);
            _atWorkButton.Text = _resourceManager.GetString("app-work-workButton", _cultureInfo);

        }

        void InitializeFontTypeFace()
        {
            // Light is used for the three main buttons and Regular for the "no account" text and
            // the register link.
            Typeface RobotoCondensed_Light = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface RobotoCondensed_Regular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            _facebookButton.Typeface = RobotoCondensed_Light;
            _emailButton.Typeface = RobotoCondensed_Light;
            _atWorkButton.Typeface = RobotoCondensed_Light;
            _notRegisteredTextView.Typeface = RobotoCondensed_Regular;
            _registerButton.Typeface = RobotoCondensed_Regular;
        }

        #endregion
    }

    /// <summary>
    /// Bridges the Java Graph callback to a C# event. The empty default delegate lets OnCompleted
    /// raise the event even when no handler is attached.
    /// </summary>
    class GraphCallback : Java.Lang.Object, GraphRequest.ICallback
    {
        /// <summary>
        /// Occurs when Graph API response is returned.
        /// </summary>
        public event EventHandler<GraphResponseEventArgs> RequestCompleted = delegate { };
        public void OnCompleted(GraphResponse response)
        {
            RequestCompleted(this, new GraphResponseEventArgs(response));
        }
    }

    /// <summary>
    /// Carries the raw Graph response to RequestCompleted handlers; the response is fixed at
    /// construction and exposed read-only.
    /// </summary>
    public class GraphResponseEventArgs : EventArgs
    {
        GraphResponse _response;

        public GraphResponseEventArgs(GraphResponse response)
        {
            _response = response;
        }

        public GraphResponse Response { get { return _response; } }
    }
}
