/*
 * Shows the login screen and authenticates the entered email and password against the remote API
 * when the button is tapped. On success it stores the returned token, the user profile and the
 * login locally, then moves to HomeActivity. OnCreate resolves the culture and creates the helpers
 * first, then looks up the views, and only then sets texts and fonts, which need those views.
 * AuthenticateAsync drives the login and starts SyncFits, which refreshes the locally stored
 * fit-point distributions and ranks when the remote version differs or a table is missing. Login
 * errors are shown in a dialog; errors during the fit refresh are dropped.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using LanneTra.Resources.Strings;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using LanneTra.BLL.Requests;
using DrariZo.Models.DTO;
using System;
using System.Collections.Generic;
using LanneTra.Droid.Activities;
using Android.Net;
using Android.Graphics;
using Lannetra.Droid;
using Lannetra.Droid.Models;
using Newtonsoft.Json;
using Android.Support.V7.App;
using CrashlyticsKit;
using AnswersKit;

namespace LanneTra.Droid
{
    [Activity(Label = "AuthenticateActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]  //er word enkel in portrait view gewerkt
    public class AuthenticateActivity : AppCompatActivity
    {
        #region Properties

        /// <summary>
        /// Every GetString call goes through this manager together with _cultureInfo, the culture
        /// settled in OnCreate.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager;
        private NetworkConnectionManager _networkConnectionManager;
        private LocalStorageManager _localStorageManager;
        private CultureInfo _cultureInfo;
        private IApiRequests _request;

        private TextView _titleTextView;
        private EditText _emailEditText;
        private EditText _passwordEditText;
        private Button _loginButton;
        private ProgressBar _progressBar;
        private TextView _forgotPasswordButton;
        /// <summary>
        /// Built from ApplicationContext in OnCreate. After a successful login it is only used to
        /// clean old activities.
        /// </summary>
        private SyncActivities _syncActivities;
        private LinearLayout _mainLinear;
        private TextView _termsTextView;
        private TextView _versionTextView;

        private const int INTERVAL = 600;

        #endregion Properties

        #region Constructor

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Authentication);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's current culture and lets CultureInfoManager replace it.
            // Every resource text on this screen uses the result.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            var cultureInfoManager = new CultureInfoManager();  //cultuur is afhankelijk van de plaats waar de app gebruikt wordt vb teksten opgems detail
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

         
            _syncActivities = new SyncActivities(ApplicationContext);

            _request = new JsonApiRequests();
            _localStorageManager = new LocalStorageManager();
            _networkConnectionManager = new NetworkConnectionManager(this, _progressBar);

            // Must run before the two calls after it, because they set text and typefaces on the
            // views it looks up.
            InitializeViewComponents();
            InitializeTextsAndHints();
            InitializeFontTypeFace();
            Crashlytics.Instance.Log("OnCreateAuthenticateActivity");
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Initializes the fonttypefaces of the single textviews and editviews.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            // Three weights of the same condensed font family from the app assets: bold for the
            // title, regular for the button and terms text, light for both input fields.
            var fontTypefaceTitle = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var fontTypefaceLabel = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var fontTypefaceNormal = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _titleTextView.Typeface = fontTypefaceTitle;
            _emailEditText.Typeface = fontTypefaceNormal;
            _passwordEditText.Typeface = fontTypefaceNormal;
            _loginButton.Typeface = fontTypefaceLabel;
            _termsTextView.Typeface = fontTypefaceLabel;
        }

        /// <summary>
        /// Each FindViewById id must exist in the Authentication layout. A missing id leaves the
        /// field null, and the first line that touches it throws a NullReferenceException.
        /// </summary>
        private void InitializeViewComponents()
        {
            _titleTextView = FindViewById<TextView>(Resource.Id.login_titleTextView);
            _emailEditText = FindViewById<EditText>(Resource.Id.login_emailEditText);
            _passwordEditText = FindViewById<EditText>(Resource.Id.login_passwordEditText);
            _loginButton = FindViewById<Button>(Resource.Id.login_loginButton);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.login_progressBar);
            _forgotPasswordButton = FindViewById<TextView>(Resource.Id.login_forgotPasswordButton);
            _mainLinear = FindViewById<LinearLayout>(Resource.Id.login_main_linear);
            _termsTextView = FindViewById<TextView>(Resource.Id.login_termsOfUseTextView);
            _versionTextView = FindViewById<TextView>(Resource.Id.authentication_versionCodeTextView);


            // The |= keeps the existing paint flags and only adds underlining.
            _forgotPasswordButton.PaintFlags |= PaintFlags.UnderlineText;
            // Opens the terms of use inside the app; WebActivity receives the page address in the
            // "url" extra.
            _termsTextView.Click += delegate
            {
                var myIntent = new Intent(this, typeof(WebActivity));
                myIntent.PutExtra("url", "https://www.fitapp.example/legal/conditions");
                StartActivity(myIntent);
            };
            _progressBar.Visibility = ViewStates.Invisible;

            // AuthenticateAsync is async void, so the handler returns at once. The button is
            // disabled inside it to stop a second tap while the request runs.
            _loginButton.Click += delegate
            {
                AuthenticateAsync();
            };

            _forgotPasswordButton.Click += delegate
            {
                ForgotPassword();
            };
        }

        private void InitializeTextsAndHints()
        {
            _emailEditText.Hint = _resourceManager.GetString("emailAdress", _cultureInfo);
            _passwordEditText.Hint = _resourceManager.GetString("passwordHintText", _cultureInfo);
            _loginButton.Text = _resourceManager.GetString("loginButton", _cultureInfo);

            // FromHtml lets this resource text carry markup, unlike the plain Text assignments
            // around it.
            _forgotPasswordButton.TextFormatted = Android.Text.Html.FromHtml(_resourceManager.GetString("forgotPasswordButton", _cultureInfo));
            // The title reuses the login button's text resource.
            _titleTextView.Text = _resourceManager.GetString("loginButton", _cultureInfo);
            _termsTextView.Text = _resourceManager.GetString("app-drawer-terms", _cultureInfo);

            // Reads this app's own package info, with flags 0, only to show its VersionName after
            // a fixed prefix.
            var pInfo = PackageManager.GetPackageInfo(PackageName, 0);
            _versionTextView.Text = string.Format("Lannetra version {0}", pInfo.VersionName);
        }

        private void ForgotPassword()
        {
            // Hands the password reset page to an external viewer through ACTION_VIEW, unlike the
            // terms link, which stays inside WebActivity.
            var webIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://fitapp.example/account/ForgotPassword"));
            StartActivity(webIntent);
        }

        /// <summary>
        /// Verifies and synchronises the authentication against th remote api.
        /// </summary>
        private async void AuthenticateAsync()
        {
            // Disabled first so repeated taps cannot start parallel logins. Every failure path
            // enables it again; after success it stays disabled while HomeActivity is started.
            _loginButton.Enabled = false;
            // Built from the raw field text with no trimming or empty check, so an empty email or
            // password goes to the request as is.
            var userToAuthenticate = new AuthenticationDTO()
            {
                Email = _emailEditText.Text,
                Password = _passwordEditText.Text
            };

            // Without a connection no request is made, and the connectivity message is shown
            // instead.
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    ShowProgressBar();
                    Crashlytics.Instance.Log("Authenticate-AuthenticateAsync");
                    // Each step needs the one before it: the profile request needs the token.
                    // Nothing is saved until both requests succeed, so a failed profile fetch
                    // leaves no new token stored.
                    var token = await _request.AuthenticateAsync(userToAuthenticate);

                    var user = await _request.GetUserProfileAsync(token);
                    _localStorageManager.SaveProfile(this, user);

                    _localStorageManager.SaveToken(ApplicationContext, token);
                    _localStorageManager.SaveLogin(ApplicationContext, userToAuthenticate);

                    // Runs after the token is saved. If this throws, the catch below reports a
                    // failed login even though the token and login are already stored.
                    await _syncActivities.CleanOldActiviesAsync();
                    Answers.Instance.LogLogin("Manual Login", true, null);
                    AnalyticsService.LogInEvent(this, user, "email");

                    // Not awaited, so HomeActivity starts while the fit data may still be
                    // downloading. A failure inside SyncFits is swallowed there and never reaches
                    // the catch below.
                    SyncFits(token);

                    var intent = new Intent(ApplicationContext, typeof(HomeActivity));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                    // Any failure in the steps above lands here: the exception is recorded, the
                    // form is shown again, and the raw exception message becomes the dialog text.
                    CrashlyticsKit.Crashlytics.Instance.RecordException(ex);
                    HideProgressBar();
                    var dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
                    dialog.SetMessage(ex.Message)
                        .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                        .SetPositiveButton("Ok",
                            delegate
                            {
                                // The handler does nothing; pressing the button simply closes the
                                // dialog.
                                return;
                            });
                    dialog.Create().Show();
                    _loginButton.Enabled = true;

                    Answers.Instance.LogLogin("Manual Login", false, null);
                }
            }
            else
            {
                var dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
                dialog.SetMessage(_resourceManager.GetString("app-planCreator-connectivityIssue", _cultureInfo))
                    .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                    .SetPositiveButton("Ok",
                        delegate
                        {
                            return;
                        });
                dialog.Create().Show();
                _loginButton.Enabled = true;
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Any returning activity result, whatever its request or result code, starts a new
            // login with the current field contents. base.OnActivityResult is not called.
            AuthenticateAsync();
        }

        private void ShowProgressBar()
        {
            // Hides the whole form while the progress bar shows, so the fields cannot be edited
            // during the request; HideProgressBar undoes exactly this.
            _mainLinear.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
        }

        private void HideProgressBar()
        {
            _mainLinear.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Invisible;
        }

        private async Task SyncFits(string _token)
        {
            // Rebuilds the local fit tables only when the stored version differs from the remote
            // one or a table is missing. The empty catch at the end stops the refresh silently:
            // Replace calls that already ran keep their effect, and later ones are skipped.
            try
            {
                var localVersion = FitStorageManager.GetVersion();
                var remoteVersion = await _request.GetFitRanksVersionAsync(_token);
                //first time:
                if (remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    //FIT --> POINTS LIST
                    var distributions = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _request.GetFitsDistributionAsync(_token));
                    // Regular distributions are converted to FitPointsDistributionModel before
                    // storing, while the bonus distributions below are stored straight as DTOs.
                    var convertedDistributions = new List<FitPointsDistributionModel>();
                    foreach (var distro in distributions)
                        convertedDistributions.Add(FitPointsDistributionHelper.ConvertIntoModel(distro));

                    //TIER CLIMBING
                    FitStorageManager.ReplaceFitPointsDistribution(convertedDistributions);
                    FitStorageManager.ReplaceBonusFitPointsDistribution(JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(await _request.GetBonusFitsDistributionAsync(_token)));

                    //RANKS LIST
                    var ranks = JsonConvert.DeserializeObject<List<FitRankDTO>>(await _request.GetFitsRankAsync(_token));
                    var convertedRanks = new List<FitRanksModel>();
                    foreach (var rank in ranks)
                    {
                        // Each rank's icon is saved before its model is built. A failed image save
                        // aborts the loop, so ReplaceRanks is never reached.
                        _localStorageManager.SaveGamificationRankImageBitmap(this, rank.FitRankIconUri, rank.FitRankLabel);
                        // Every rank model is stamped with remoteVersion, the version just
                        // fetched.
                        convertedRanks.Add(FitRanksHelper.ConvertIntoModel(rank, remoteVersion));
                    }

                    FitStorageManager.ReplaceRanks(convertedRanks);
                }
            }
            catch { }
        }

        #endregion Methods
    }
}
