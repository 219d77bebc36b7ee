/*
 * Runs a social sign-in inside a WebView, pulls the access token out of the URL the backend
 * redirects to, and then either registers the external account or finishes the login. OnCreate
 * reads the provider from the intent and AttemptLogin loads the provider's login page. After each
 * page load, LannetraWebViewClient checks the cookies and calls ParseUrlForAccessToken, saying
 * whether the user already has a local account. A new user is registered and the login page is
 * loaded again, so the next page load takes the local-user path. That path saves the token, login
 * and profile, syncs gamification data and opens HomeActivity.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Runtime;
using Android.Support.V7.App;
using AnswersKit;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Models;
using Lannetra.Droid;
using Lannetra.Droid.Models;
using Lannetra.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Hosts the login WebView, and its client calls back into ParseUrlForAccessToken, so one
    /// instance of this activity handles both the registration pass and the later login pass.
    /// </summary>
    [Activity(Label = "FacebookLoginActivity")]
	public class FacebookLoginActivity : AppCompatActivity
	{
	    private LocalStorageManager _storageManager;
	    private SyncActivities _syncActivities;
	    private WebView _webView;
	    private LanneTra.BLL.Requests.IApiRequests _requests;
	    /// <summary>
	    /// Set in OnCreate from the "provider" intent extra; its Url is appended to the backend
	    /// base address to form the page to load.
	    /// </summary>
	    private ExternalLoginDTO _externalLoginProvider;
	    private CultureInfo _cultureInfo;
	    /// <summary>
	    /// Set once this instance has registered an external account, so the later login pass in
	    /// the same activity skips the separate login analytics event.
	    /// </summary>
	    private bool _register;
	    public ExternalLoginDTO ExternalLoginProvider
	    {
	        get => _externalLoginProvider;
	        set => _externalLoginProvider = value;
	    }
	    /// <summary>
	    /// Passed to AnalyticsService.RegisterEvent; nothing in this class changes it.
	    /// </summary>
	    int _attempts = 1;
        protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		    SetContentView (Resource.Layout.FacebookLogin);
		    _storageManager = new LocalStorageManager();
		    _syncActivities = new SyncActivities(this);
		    _requests = new JsonApiRequests();
		    _cultureInfo = Thread.CurrentThread.CurrentCulture;
		    var cultureInfoManager = new CultureInfoManager();
		    _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

		    // The caller must supply the provider as JSON under the "provider" extra before the
		    // first page is loaded.
		    string jsonData = Intent.GetStringExtra("provider");
		    ExternalLoginProvider = JsonConvert.DeserializeObject<ExternalLoginDTO>(jsonData);

            _webView = FindViewById<WebView>(Resource.Id.webView);
            // The WebView is bound to this activity through the client, which is how finished page
            // loads reach ParseUrlForAccessToken.
            _webView.SetWebViewClient(new LannetraWebViewClient(this));
	        AttemptLogin();
		}
	    /// <summary>
	    /// Called once from OnCreate and again after an external registration, so the same provider
	    /// page is loaded a second time.
	    /// </summary>
	    private void AttemptLogin()
	    {
	        try
	        {
                var url = $"{"https://backend-api.example/"}/{_externalLoginProvider.Url}";
                _webView.LoadUrl(url);

            }
	        catch (Exception e)
	        {
	            Answers.Instance.LogLogin("Facebook Login", false);
	            OnBackPressed();
	        }
	    }
	    /// <summary>
	    /// Takes the token from the text after "access_token=" up to the next '&amp;', or to the
	    /// end of the URL. For "…#access_token=abc&amp;token_type=bearer", index points at
	    /// "access_token=", nextamp at '&amp;', token is "access_token=abc" and accessToken is
	    /// "abc". A URL without the marker does nothing.
	    /// </summary>
	    public async void ParseUrlForAccessToken(string url, bool isLocalUser)
	    {
	        try
	        {

	            var index = url.IndexOf("access_token=", StringComparison.Ordinal);
	            if (index > -1)
	            {
	                var nextamp = url.IndexOf("&", index, StringComparison.Ordinal);
	                if (nextamp < 0)
	                    nextamp = url.Length;
	                var token = url.Substring(index, nextamp - index);
	                var accessToken = token.Substring("access_token=".Length);
	                // The request client keeps the token, so the registration and profile calls
	                // below are made with it.
	                _requests.AccessToken = accessToken;
                    // A user known only through the external cookie is registered first; the page
                    // reload after that is expected to come back with the local cookie and take
                    // the else branch.
                    if (!isLocalUser)
	                {
	                    var model = new RegisterExternalModel();
                        model.Email = "test";
	                    _register = true;
	                    model.Device = DevicePlatform.Android;
	                    model.AppVersion = PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0).VersionName;
	                    model.Idiom = _cultureInfo.TwoLetterISOLanguageName;
	                    model.DeviceModel = $"{(global::Android.OS.Build.Manufacturer)} - {(global::Android.OS.Build.Model)}";
	                    model.OSVersion = global::Android.OS.Build.VERSION.Release;
                        await _requests.RegisterExternal(model);
                        Answers.Instance.LogSignUp("Facebook Registration", true);

                        var user = await _requests.GetUserProfileAsync(accessToken);
	                    AnalyticsService.RegisterEvent(this, user, _attempts);
                        // Loading the URL again has to happen on the UI thread, because this
                        // method resumes after awaits.
                        RunOnUiThread(() =>
                        {
                            AttemptLogin();
                        });
	                }
	                else
	                {
	                    var login = new AuthenticationDTO();
                        var user = await _requests.GetUserProfileAsync(accessToken);
                        login.Email = user.Email;
                        // Token, login email and profile are stored before the old activities are
                        // cleaned and the sync starts, since both of those run with this login.
                        _storageManager.SaveToken(this, accessToken);
                        _storageManager.SaveLogin(this, login);
                        _storageManager.SaveProfile(this, user);
	                    await _syncActivities.CleanOldActiviesAsync();
	                    Answers.Instance.LogLogin("Facebook Login", true);
	                    // Fit data is refreshed with the new token. Its failures are handled
	                    // inside SyncFits and do not stop the navigation to HomeActivity.
	                    SyncFits(accessToken);
                        if (!_register)
	                        AnalyticsService.LogInEvent(this, user, "facebook");
                        var intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                        StartActivity(intent);
                    }
                }
	        }
	        catch
	        {
	            Answers.Instance.LogLogin("Facebook Login", false);
                OnBackPressed();
	        }
	    }
	    /// <summary>
	    /// Downloads the fit point distributions, bonus distributions and ranks again only when the
	    /// server version differs from the stored one or the local tables are missing. Each set
	    /// replaces the stored set as a whole, and any exception leaves the stored data as it was.
	    /// </summary>
	    private async Task SyncFits(string _token)
	    {
            try
            {
                //Sync Gamification Fit points and FitRank
                var localVersion = FitStorageManager.GetVersion();
                var remoteVersion = await _requests.GetFitRanksVersionAsync(_token);
                if (remoteVersion != localVersion || FitStorageManager.AreTablesMissing())
                {
                    // The API returns JSON strings, which are deserialized here and converted item
                    // by item into storage models.
                    var fitsDistributionRemote = JsonConvert.DeserializeObject<List<FitPointsDistributionDTO>>(await _requests.GetFitsDistributionAsync(_token));
                    var distributions = new List<FitPointsDistributionModel>();
                    foreach (var dto in fitsDistributionRemote)
                    {
                        distributions.Add(FitPointsDistributionHelper.ConvertIntoModel(dto));
                    }
                    FitStorageManager.ReplaceFitPointsDistribution(distributions);
                    FitStorageManager.ReplaceBonusFitPointsDistribution(JsonConvert.DeserializeObject<List<BonusFitPointsDistributionDTO>>(await _requests.GetBonusFitsDistributionAsync(_token)));

                    var fitsRankRemote = JsonConvert.DeserializeObject<List<FitRankDTO>>(await _requests.GetFitsRankAsync(_token));
                    var ranks = new List<FitRanksModel>();
                    foreach (var dto in fitsRankRemote)
                    {
                        // Each rank icon is saved under its rank label, and every rank is tagged
                        // with remoteVersion, so the next version check matches.
                        _storageManager.SaveGamificationRankImageBitmap(this, dto.FitRankIconUri, dto.FitRankLabel);
                        ranks.Add(FitRanksHelper.ConvertIntoModel(dto, remoteVersion));
                    }
                    FitStorageManager.ReplaceRanks(ranks);
                }
            }
            catch
            {
                //lo ignoro
            }
            

	    }
	}

    /// <summary>
    /// Decides after each page load whether the login has produced a local session or only an
    /// external one.
    /// </summary>
    public class LannetraWebViewClient : WebViewClient
    {
        FacebookLoginActivity _caller;

        public LannetraWebViewClient(FacebookLoginActivity caller)
        {
            _caller = caller;
        }
        
        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            string cookie = CookieManager.Instance.GetCookie(url);
            // A missing cookie string becomes empty, so Split yields one empty entry, no cookie
            // matches, and nothing happens.
            var cookies = (cookie ?? string.Empty).Split(';');
            // The local-session cookie is checked first, so when both cookies are present the user
            // is treated as already registered.
            if (cookies.ToList().Any(c => c.Contains(".AspNet.Cookies")))
            {
                _caller.ParseUrlForAccessToken(url, true);

            }
            else if (cookies.ToList().Any(c => c.Contains(".AspNet.ExternalCookie")))
            {
                _caller.ParseUrlForAccessToken(url, false);
            }
        }
    }
}
