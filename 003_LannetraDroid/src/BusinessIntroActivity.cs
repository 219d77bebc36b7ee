/*
 * Runs a portrait intro screen where a user enters a business code and then signs in by email or
 * Facebook. OnCreate loads localized strings, finds the views, sets up a paged intro carousel and
 * wires the button handlers. Both sign-in buttons first verify the code with the server. The email
 * path passes the returned business id to RegisterActivity. The Facebook path keeps the id, runs
 * the Facebook login, reads the user's email through a Graph callback, registers or logs in, saves
 * the token and profile, syncs fit data and, for a new account, shows a team picker before
 * HomeActivity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Library;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using System.Linq;
using DrariZo.Models.DTO;
using System.Net.Http;
using Lannetra.Droid;
using Lannetra.Droid.Models;
using Plugin.CurrentActivity;
using LanneTra.Resources.Strings;
using System.Resources;
using Android.Gms.Common;
using Android.Locations;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Services;
using LanneTra.Droid.ViewModels;
using DrariZo.Models.Enums;
using Java.Lang;
using Newtonsoft.Json;
using String = System.String;
using Exception = System.Exception;

namespace LanneTra.Droid
{
    /// <summary>
    /// Hosts the intro carousel, the business-code entry and a hidden team-selection popup. It owns
    /// the Facebook callback manager and one progress dialog that later steps of the Facebook flow
    /// dismiss.
    /// </summary>
    [Activity(Label = "BusinessIntroActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusinessIntroActivity : FragmentActivity
    {
        /// <summary>
        /// Every string lookup in this activity goes through this manager together with
        /// _cultureInfo.
        /// </summary>
        ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;

        LocalStorageManager _storageManager;

        ViewPager _viewPager;
        CirclePageIndicator _indicator;

        Button _facebookButton, _emailButton;
        TextView _notRegisteredTextView;
        Button _registerButton;

        EditText _businessCodeEditText;

        public ExternalLoginDTO _selectedProvider;
        public IApiRequests _requests;

        /// <summary>
        /// OnActivityResult forwards results here so the Facebook SDK can deliver login outcomes to
        /// _loginCallback.
        /// </summary>
        ICallbackManager _callbackManager;
        FacebookCallback<LoginResult> _loginCallback;
        /// <summary>
        /// Set only when FacebookConnectUser creates a new account. LoginWithFacebook checks it to
        /// decide whether to load teams and show the popup.
        /// </summary>
        private bool _register = false;

        /// <summary>
        /// Created in FacebookLoginSuccess, so it stays null until a Facebook login succeeds.
        /// </summary>
        ProgressDialog _progressDialog;

        /// <summary>
        /// Business id from license verification in the Facebook path, kept so the Graph callback
        /// can put it in the FacebookLoginDTO.
        /// </summary>
        private int _businessId;

        /// <summary>
        /// Business teams in the same order as the picker's displayed values, so a picker value is
        /// an index into this list.
        /// </summary>
        private List<BusinessTeamDTO> _teams;

        private LinearLayout _mainLinearLayout, _popup;
        private TextView _titleTextView;
        private NumberPicker _teamNumberPicker;

        private Button _laterButton, _validateButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BusinessIntroduction);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // The culture starts as the thread culture and is replaced by CultureInfoManager's
            // result, which every later string lookup uses.
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _storageManager = new LocalStorageManager();

            _requests = new JsonApiRequests();

            // The views must be found before fonts are applied and before the pager, indicator and
            // popup are used below.
            InitializeViewComponents();
            InitializeFontTypeFace();

            var adapter = new BusinessIntroPagerAdapter(SupportFragmentManager);
            _viewPager.Adapter = adapter;
            // The indicator follows the pager, so it is bound only after the adapter is set.
            _indicator.SetViewPager(_viewPager);

            _registerButton.Click += (a, b) =>
            {

                StartActivity(typeof(AuthenticateActivity));
            };

            _emailButton.Click += _emailButton_Click;

            // Created before any Facebook login can start, because OnActivityResult calls it
            // unconditionally.
            _callbackManager = Xamarin.Facebook.CallbackManagerFactory.Create();
            UpdateNumberPickerStyle(_teamNumberPicker);
            // Invisible still keeps the popup's layout space. It stays hidden until
            // LoginWithFacebook shows it for a newly registered user.
            _popup.Visibility = ViewStates.Invisible;

            // The callback is registered with LoginManager only when the Facebook button is
            // clicked.
            _loginCallback = new FacebookCallback<LoginResult>()
            {
                HandleSuccess = FacebookLoginSuccess,
                HandleCancel = FacebookLoginCanceled,
                HandleError = FacebookLoginError
            };
        }

        /// <summary>
        /// Verifies the entered business code on the server and, on success, opens RegisterActivity
        /// with the returned id in the "businessId" extra. If the code is empty, a caution dialog
        /// appears instead. If verification throws, a caution dialog shows the exception message.
        /// </summary>
        private async void _emailButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_businessCodeEditText.Text))
            {
                try
                {
                    int businessId = await RequestsSingleton.Instance.VerifyBusinessLicense(_businessCodeEditText.Text);

                    var intent = new Intent(this.ApplicationContext, typeof(RegisterActivity));
                    intent.PutExtra("businessId", businessId);
                    StartActivity(intent);

                }
                catch(Exception exception)
                {
                    // The Ok handler is empty, so the button only closes the dialog.
                    var builder = new AlertDialog.Builder(this, Resource.Style.MyDialogTheme);
                    builder.SetMessage(exception.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                        .SetPositiveButton("Ok", (a, b) =>
                        {
                        });
                    builder.Create().Show();
                }
            }
            else
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.MyDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-work-businessCodeEmpty", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetPositiveButton("Ok", (a, b) =>
                    {
                    });
                builder.Create().Show();
            }



        }

        /// <summary>
        /// Every result is forwarded to the Facebook callback manager. This is how the result of
        /// the Facebook login screen reaches _loginCallback.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            _callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        /// <summary>
        /// Uses the same code check as the email path, but stores the verified id in _businessId.
        /// It then starts a Facebook login that asks for public_profile and email read permissions.
        /// The outcome arrives later through OnActivityResult and _loginCallback.
        /// </summary>
        private async void _facebookButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_businessCodeEditText.Text))
            {
                try
                {
                    _businessId = await RequestsSingleton.Instance.VerifyBusinessLicense(_businessCodeEditText.Text);

                    LoginManager.Instance.RegisterCallback(_callbackManager, _loginCallback);
                    LoginManager.Instance.LogInWithReadPermissions(this, new string[] { "public_profile", "email" });
                }
                catch(Exception exception)
                {
                    var builder = new AlertDialog.Builder(this, Resource.Style.MyDialogTheme);
                    builder.SetMessage(exception.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                        .SetPositiveButton("Ok", (a, b) =>
                        {
                        });
                    builder.Create().Show();
                }
            }
            else
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.MyDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-work-businessCodeEmpty", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetPositiveButton("Ok", (a, b) =>
                    {
                    });
                builder.Create().Show();
            }
        }

        /// <summary>
        /// Shows an indeterminate progress dialog, then asks the Graph API for the user's email.
        /// The response reaches GraphCB_RequestCompleted through the BusinessGraphCallback event.
        /// </summary>
        private void FacebookLoginSuccess(LoginResult obj)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.MyAlertDialogTheme);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
            var graphCallback = new BusinessGraphCallback();
            graphCallback.RequestCompleted += GraphCB_RequestCompleted;
            // Only the email field is requested; GraphCB_RequestCompleted reads it from the
            // response JSON as the user name.
            GraphRequest request = new GraphRequest(AccessToken.CurrentAccessToken, "/me?fields=email", null, Xamarin.Facebook.HttpMethod.Post, graphCallback);
            request.ExecuteAsync();
        }

        /// <summary>
        /// If the response has no error, builds a FacebookLoginDTO from the device details, the
        /// current access token, _businessId and the returned email. It then hands the DTO to
        /// FacebookConnectUser. If the response has an error, it dismisses the dialog here and the
        /// flow ends.
        /// </summary>
        private void GraphCB_RequestCompleted(object sender, BusinessGraphResponseEventArgs e)
        {
            if (e.Response.Error == null)
            {
                var model = new FacebookLoginDTO
                {
                    Device = DevicePlatform.Android,
                    AppVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName,
                    Idiom = _cultureInfo.TwoLetterISOLanguageName,
                    OSVersion = Build.VERSION.Release,
                    DeviceModel = Build.Manufacturer + " - " + Build.Model,
                    ExternalAccessToken = AccessToken.CurrentAccessToken.Token,
                    BusinessId = _businessId,
                    Provider = "Facebook",
                    UserName = e.Response.JSONObject.GetString("email")
                };

                FacebookConnectUser(model);
                // Returning here keeps the progress dialog open while registration or login runs.
                return;
            }

            _progressDialog.Dismiss();
        }

        private void FacebookLoginCanceled()
        {
            // Null-conditional because the dialog does not exist if no login has succeeded yet in
            // this activity.
            _progressDialog?.Dismiss();
        }

        private void FacebookLoginError(FacebookException obj)
        {
            _progressDialog?.Dismiss();
        }

        /// <summary>
        /// Checks whether a user exists for the current Facebook user id. A new user is logged as a
        /// sign-up, flagged in _register and registered with the model. An existing user logs in
        /// with the Facebook access token. Either way the returned API token goes to
        /// LoginWithFacebook. Any exception only dismisses the progress dialog.
        /// </summary>
        private async Task FacebookConnectUser(FacebookLoginDTO model)
        {

            try
            {
                var userExists = await _requests.CheckUserLoginAsync("Facebook", AccessToken.CurrentAccessToken.UserId);

                if (!userExists)
                {
                    AnswersKit.Answers.Instance.LogLogin("Facebook Register", true, null);
                    AnalyticsService.SignUpEvent(this);
                    _register = true;

                    var token = await _requests.RegisterExternalUser(model);

                    await LoginWithFacebook(token);
                }
                else
                {
                    string token = await _requests.LoginExternalUserAsync("Facebook", AccessToken.CurrentAccessToken.Token);

                    await LoginWithFacebook(token);
                }
            }
            catch (Exception e)
            {
                _progressDialog.Dismiss();
            }
        }

        /// <summary>
        /// Fetches the profile with the token, then saves the token, login email and profile
        /// locally before starting the fit sync. For a fresh registration it loads the business
        /// teams. With teams, it fills the picker, disables the sign-in buttons and shows the
        /// popup. If the list is null or loading throws, it goes to HomeActivity.
        /// </summary>
        private async Task LoginWithFacebook(string token)
        {
            try
            {
                var userObject = await _requests.GetUserProfileAsync(token);

                _storageManager.SaveToken(this, token);
                _storageManager.SaveLogin(this, new AuthenticationDTO { Email = userObject.Email });
                _storageManager.SaveProfile(this, userObject);

                AnswersKit.Answers.Instance.LogLogin("Facebook Login", true, null);

                // Not awaited, so the fit sync proceeds alongside the team lookup that follows.
                SyncFits(token);

                if (_register)
                {
                    int idiom = 1;
                    AnalyticsService.RegisterEvent(this, userObject, idiom);
                    try
                    {
                        _teams = await RequestsSingleton.Instance.GetBusinessTeamsAsync(this);

                        if(_teams != null)
                        {
                            // Both popup handlers are attached here, so they exist only after a
                            // registration that returned teams.
                            _laterButton.Click += (a, b) =>
                            {
                                _progressDialog.Dismiss();

                                StartActivity(typeof(HomeActivity));
                            };

                            _validateButton.Click += _validateButton_Click;

                            // Picker values run from 0 to Count - 1. With 3 teams the values are
                            // 0, 1 and 2, showing the team names in list order.
                            _teamNumberPicker.MaxValue = _teams.Count - 1;
                            _teamNumberPicker.MinValue = 0;

                            _teamNumberPicker.SetDisplayedValues(_teams.Select(t => t.Name).ToArray());

                            // The sign-in buttons are disabled while the popup is visible, so no
                            // second login can start behind it.
                            _emailButton.Enabled = false;
                            _facebookButton.Enabled = false;
                            _registerButton.Enabled = false;
                            _progressDialog.Dismiss();

                            _popup.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _progressDialog.Dismiss();
                            StartActivity(typeof(HomeActivity));
                        }
                    }
                    catch (Exception exception)
                    {
                        _progressDialog.Dismiss();
                        StartActivity(typeof(HomeActivity));
                    }
                }
            }
            catch (Exception e)
            {
                _progressDialog.Dismiss();
            }
        }

        /// <summary>
        /// Sends the picked team to the server as JSON and opens HomeActivity. On failure, a
        /// caution dialog shows the exception message, and its Ok button also opens HomeActivity,
        /// so the user reaches home either way.
        /// </summary>
        private async void _validateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker value indexes _teams directly because LoginWithFacebook set the
                // picker range to 0 through Count - 1.
                await RequestsSingleton.Instance.SetTeamAsync(this, JsonConvert.SerializeObject(_teams[_teamNumberPicker.Value]));

                _progressDialog.Dismiss();
                StartActivity(typeof(HomeActivity));
            }
            catch (Exception exception)
            {
                var alertDialog = new AlertDialog.Builder(this, Resource.Style.MyDialogTheme)
                    .SetMessage(exception.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetPositiveButton("Ok",
                        (o, eventArgs) => { StartActivity(typeof(HomeActivity)); }).Create();

                _progressDialog.Dismiss();

                alertDialog.Show();
            }
        }

        /// <summary>
        /// Refreshes locally stored fit data when the server's rank version differs from the local
        /// one or when local tables are missing. It replaces, in order, the point distribution, the
        /// bonus distribution and the ranks, and saves each rank's icon under its label. Any
        /// failure is swallowed; tables replaced before the failure stay replaced.
        /// </summary>
        private async Task SyncFits(string token)
        {
            try
            {
                var localVersion = FitStorageManager.GetVersion();

                var remoteVersion = await _requests.GetFitRanksVersionAsync(token);


                // The check is plain inequality, so a remote version lower than the local one also
                // triggers a full refresh.
                if (remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    var fitPointsDistribution = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _requests.GetFitsDistributionAsync(token));

                    var fitPointsDistributionModel = new List<FitPointsDistributionModel>();

                    foreach (var item in fitPointsDistribution)
                    {
                        fitPointsDistributionModel.Add(FitPointsDistributionHelper.ConvertIntoModel(item));
                    }

                    FitStorageManager.ReplaceFitPointsDistribution(fitPointsDistributionModel);

                    FitStorageManager.ReplaceBonusFitPointsDistribution(
                        JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(
                            await _requests.GetBonusFitsDistributionAsync(token)));

                    var fitRanks = JsonConvert.DeserializeObject<List<FitRankDTO>>(
                        await _requests.GetFitsRankAsync(token));

                    var fitRanksModel = new List<FitRanksModel>();

                    foreach (var item in fitRanks)
                    {
                        _storageManager.SaveGamificationRankImageBitmap(this, item.FitRankIconUri, item.FitRankLabel);

                        // Each rank model is stamped with the remote version that triggered this
                        // refresh.
                        fitRanksModel.Add(FitRanksHelper.ConvertIntoModel(item, remoteVersion));
                    }

                    FitStorageManager.ReplaceRanks(fitRanksModel);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Finds each view in the BusinessIntroduction layout and fills its text from localized
        /// strings. The Facebook click handler is attached here, while the email and register
        /// handlers are attached in OnCreate.
        /// </summary>
        private void InitializeViewComponents()
        {
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);

            _indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
            _mainLinearLayout = FindViewById<LinearLayout>(Resource.Id.mainLinearLayout);
            _facebookButton = FindViewById<Button>(Resource.Id.facebookButton);
            _facebookButton.Click += _facebookButton_Click;
            _emailButton = FindViewById<Button>(Resource.Id.emailButton);
            _registerButton = FindViewById<Button>(Resource.Id.registerButton);
            _notRegisteredTextView = FindViewById<TextView>(Resource.Id.notRegisteredTextView);
            _businessCodeEditText = FindViewById<EditText>(Resource.Id.businessCodeEditText);

            // Underlined so the register button reads as a text link.
            _registerButton.PaintFlags = PaintFlags.UnderlineText;

            _registerButton.Text = _resourceManager.GetString("app-authenticate-createAccount", _cultureInfo);
            _notRegisteredTextView.Text = _resourceManager.GetString("app-authenticate-noAccount", _cultureInfo);
            _emailButton.Text = _resourceManager.GetString("app-authenticate-connect", _cultureInfo);
            _facebookButton.Text = _resourceManager.GetString("app-authenticate-facebookLogin", _cultureInfo);
            _businessCodeEditText.Hint = _resourceManager.GetString("app-work-businessCode", _cultureInfo);

            _popup = FindViewById<LinearLayout>(Resource.Id.popupLinearLayout);
            _titleTextView = FindViewById<TextView>(Resource.Id.validationPopupTitle);
            _teamNumberPicker = FindViewById<NumberPicker>(Resource.Id.teamPicker);
            _laterButton = FindViewById<Button>(Resource.Id.laterValidationButton);
            _validateButton = FindViewById<Button>(Resource.Id.validationButton);

            _titleTextView.Text = _resourceManager.GetString("app-work-chooseTeam", _cultureInfo);
            _laterButton.Text = _resourceManager.GetString("app-subscription-later", _cultureInfo);
            _validateButton.Text = _resourceManager.GetString("app-validate", _cultureInfo);
        }

        /// <summary>
        /// regularTypeFace holds the Light cut and boldTypeFace the Regular cut. Light goes to the
        /// popup and sign-in buttons, Regular to the no-account text and register button.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            var regularTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            var boldTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            _titleTextView.Typeface = regularTypeFace;
            _laterButton.Typeface = regularTypeFace;
            _validateButton.Typeface = regularTypeFace;
            _facebookButton.Typeface = regularTypeFace;
            _emailButton.Typeface = regularTypeFace;
            _notRegisteredTextView.Typeface = boldTypeFace;
            _registerButton.Typeface = boldTypeFace;
        }

        /// <summary>
        /// Restyles a NumberPicker by Java reflection on its private fields. The selection divider
        /// becomes a fully transparent drawable, and the EditText child and the wheel paint get a
        /// grey color, the Regular font and 20 scaled pixels. Exceptions are caught per child and
        /// ignored, so a picker without these fields keeps its default look.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker)
        {
            if (picker == null)
            {
                return;
            }

            int count = picker.ChildCount;

            for (var i = 0; i < count; i++)
            {
                try
                {
                    var selectionDividerField = picker.Class.GetDeclaredField("mSelectionDivider");
                    selectionDividerField.Accessible = true;

                    // The last argument is alpha, and 0 makes the divider draw nothing.
                    var colorDrawable = new ColorDrawable(new Color(255, 255, 255, 0));

                    selectionDividerField.Set(picker, colorDrawable);

                    var child = picker.GetChildAt(i);

                    if (child is EditText)
                    {
                        var textPaintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        textPaintField.Accessible = true;
                        var textColor = new Color(111, 113, 121);
                        var regularTypeFace = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        var textPaint = (Paint)textPaintField.Get(picker);
                        // ScaledDensity turns 20 sp into pixels. At a scaled density of 3 this
                        // gives 60 px.
                        var fontSize = 20 * Resources.DisplayMetrics.ScaledDensity;
                        textPaint.TextSize = fontSize;
                        textPaint.SetTypeface(regularTypeFace);
                        textPaint.Color = textColor;

                        var editText = (EditText)child;
                        // fontSize is already in pixels, so it is passed as pixels and the edit
                        // text matches the wheel paint.
                        editText.SetTextSize(ComplexUnitType.Px, fontSize);
                        editText.SetTextColor(textColor);
                        editText.Typeface = regularTypeFace;
                    }
                }
                catch (System.Exception e)
                {

                }
            }
        }
    }

    /// <summary>
    /// Bridges the Facebook Java callback to a .NET event so the activity can subscribe with an
    /// ordinary handler. The event starts as an empty delegate, so Invoke has a target even with no
    /// subscribers.
    /// </summary>
    internal class BusinessGraphCallback : Java.Lang.Object, GraphRequest.ICallback
    {
        public void OnCompleted(GraphResponse response)
        {
            RequestCompleted.Invoke(this,new BusinessGraphResponseEventArgs(response));
        }

        public event EventHandler<BusinessGraphResponseEventArgs> RequestCompleted = delegate { };
    }

    /// <summary>
    /// Carries the GraphResponse from BusinessGraphCallback to subscribers through the read-only
    /// Response property.
    /// </summary>
    public class BusinessGraphResponseEventArgs : EventArgs
    {
        GraphResponse _response;

        public BusinessGraphResponseEventArgs(GraphResponse response)
        {
            _response = response;
        }

        public GraphResponse Response { get { return _response; } }
    }
}
