/*
 * Runs a Stripe Checkout payment for a monthly or yearly subscription inside a WebView. OnCreate
 * reads the plan from the intent's "monthly" extra and sets the title, amount in cents,
 * description and button label. It then builds an HTML page that opens Checkout as soon as the
 * page is ready, and loads it. When Checkout returns a card token, the page calls the
 * MyJSInterface object registered as "Android", which passes the token id to Success. Success
 * sends the token with the plan and the locally stored auth token through IApiRequests; on success
 * it opens HomeActivity, and otherwise it reloads the same page so Checkout opens again.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using AndroidInstance = Android.App.Application;
using System;
using Newtonsoft.Json;
using Android.Content;
using System.Linq;
using LanneTra.Droid.Services;
using LanneTra.BLL.Requests;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using AnswersKit;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "StripeCheckoutActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class StripeCheckoutActivity : Activity
    {
        /// <summary>
        /// Publishable key that GenerateHtml writes into the Checkout configuration.
        /// </summary>
        string _stripePublishableKey = "YOUR_STRIPE_PUBLISHABLE_KEY";
        string _title;
        /// <summary>
        /// Charge in cents, inserted unquoted as a JavaScript number: "999" is 9.99 EUR.
        /// </summary>
        string _amount;
        string _description;
        string _label;
        WebView _webView;
        System.Resources.ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;
        /// <summary>
        /// The raw "monthly" extra: 0 selects SmartMonthly and 1 selects SmartYearly. Any other
        /// value leaves _subscriptionType at the enum's default.
        /// </summary>
        int intentIntValue;
        SubscriptionType _subscriptionType;
        string _token;
        IApiRequests _requests;
        NetworkConnectionManager _networkConnectionManager;
        LocalStorageManager _localStorageManager;
        UserDTO _userProfile;

        ProgressBar _progress;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_stripeCheckout);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            InitializeViewComponents();

            var value = Intent;
            // A missing extra reads as 0, which selects the monthly plan.
            intentIntValue = value.GetIntExtra("monthly", 0);

            switch (intentIntValue)
            {
                case 0:
                    _subscriptionType = DrariZo.Models.Enums.SubscriptionType.SmartMonthly;
                    break;
                case 1:
                    _subscriptionType = DrariZo.Models.Enums.SubscriptionType.SmartYearly;
                    break;
            }

            // The analytics amounts match the cent amounts set in SetSubscriptionType: 9.99 for
            // 999 and 99.99 for 9999.
            if (_subscriptionType == SubscriptionType.SmartMonthly)
                Answers.Instance.LogStartCheckout(9.99m, "EUR", 1);
            else
                Answers.Instance.LogStartCheckout(99.99m, "EUR", 1);

            // Must run before the trial check below, which overrides some of the values it sets.
            // It also needs _resourceManager, which is set above.
            SetSubscriptionType();

            _requests = new JsonApiRequests();
            _localStorageManager = new LocalStorageManager();
            _networkConnectionManager = new NetworkConnectionManager(this);
            _token = _localStorageManager.ReadToken(ApplicationContext);
            // The stored profile is dereferenced here and in GenerateHtml, so a profile must have
            // been saved before this activity starts.
            _userProfile = _localStorageManager.ReadUserProfile(this);

            if (_subscriptionType == SubscriptionType.SmartMonthly)
            {
                // A monthly plan with null or empty subscriptions becomes a trial. The amount
                // "000" evaluates to 0 cents, so Checkout is opened with a zero amount and a trial
                // description.
                if (_userProfile.Subscriptions == null || !_userProfile.Subscriptions.Any())
                {
                    _title = "Premium Base";
                    _amount = "000";
                    _description = _resourceManager.GetString("app-subscription-beginFreeTrial", _cultureInfo);
                    _label = _resourceManager.GetString("app-start", _cultureInfo);
                }
            }

            _webView.Settings.JavaScriptEnabled = true;
            WebView.SetWebContentsDebuggingEnabled(true);
            _webView.Settings.UserAgentString = "Mozilla/5.0 (iPhone; CPU iPhone OS 9_3 like Mac OS X) AppleWebKit/601.1.46 (KHTML, like Gecko) Version/9.0 Mobile/13E233 Safari/601.1";
            // Exposes GetToken to the page under the name Android. The token callback in
            // GenerateHtml calls it.
            _webView.AddJavascriptInterface(new MyJSInterface(this, this), "Android");

            // Kept in a field so the error paths in Success can reload the same page, which opens
            // Checkout again.
            _html = GenerateHtml();
            // With this base URL, relative URLs resolve against the app's drawable resources.
            _webView.LoadDataWithBaseURL("file:///android_res/drawable/", _html, "text/html", "UTF-8", null);
        }

        string _html;

        /// <summary>
        /// Called from the WebView's JavaScript bridge, which runs on a background thread.
        /// ShowProgress and each builder.Show are therefore posted with RunOnUiThread, and the OK
        /// handlers run from the dialogs themselves. The method shows the spinner, checks
        /// connectivity and then submits the token. A false result is turned into an exception so
        /// it shares the catch path's dialog.
        /// </summary>
        public async void Success(string tokenId)
        {
            RunOnUiThread(() => { ShowProgress(); });

            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    if (await _requests.SubscribeWithStripe(tokenId, _subscriptionType, _token))
                    {
                        if (_subscriptionType == SubscriptionType.SmartMonthly)
                            Answers.Instance.LogPurchase(9.99m, "EUR", true, "Monthly", "Subscription");
                        else
                            Answers.Instance.LogPurchase(99.99m, "EUR", true, "Yearly", "Subscription");

                        // The dialog cannot be cancelled, so the user must press OK, which opens
                        // HomeActivity.
                        AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                        builder.SetMessage(_resourceManager.GetString("app-subscription-subscriptionDoneText", _cultureInfo))
                               .SetCancelable(false)
                               .SetTitle(_resourceManager.GetString("app-checkout-success", _cultureInfo))
                               .SetPositiveButton("Ok", (a, b) =>
                               {
                                   HideProgress();
                                   Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                                   this.StartActivity(intent);
                               });

                        RunOnUiThread(() => { builder.Show(); });
                    }
                    else
                        throw new Exception(_resourceManager.GetString("app-error", _cultureInfo));
                }
                catch (Exception)
                {
                    // Every failure, including the false result thrown above, shows the same
                    // generic message instead of the exception's text.
                    AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                    builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo))
                           .SetCancelable(false)
                           .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                           .SetPositiveButton("Ok", (a, b) =>
                           {
                               HideProgress();
                               // Reloading the stored page runs the document-ready script again,
                               // which reopens Checkout for a new attempt.
                               _webView.LoadDataWithBaseURL("file:///android_res/drawable/", _html, "text/html", "UTF-8", null);
                           });

                    RunOnUiThread(() => { builder.Show(); });
                }
            }
            else
            {
                // Without a connection no request is made, and the same error dialog reloads the
                // checkout page.
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo))
                       .SetCancelable(false)
                       .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                       .SetPositiveButton("Ok", (a, b) =>
                       {
                           HideProgress();
                           _webView.LoadDataWithBaseURL("file:///android_res/drawable/", _html, "text/html", "UTF-8", null);
                       });

                RunOnUiThread(() => { builder.Show(); });
            }
        }

        /// <summary>
        /// The WebView and the spinner are toggled so only one of them is visible at a time.
        /// </summary>
        void ShowProgress()
        {
            _webView.Visibility = ViewStates.Gone;
            _progress.Visibility = ViewStates.Visible;
        }

        void HideProgress()
        {
            _webView.Visibility = ViewStates.Visible;
            _progress.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Fills the Checkout texts for the selected plan. Amounts are in cents: 999 for monthly
        /// and 9999 for yearly. Any other plan value leaves all four fields unset.
        /// </summary>
        void SetSubscriptionType()
        {
            if (_subscriptionType == SubscriptionType.SmartMonthly)
            {
                _title = "Premium Base";
                _amount = "999";
                _description = _resourceManager.GetString("app-subsription-monthly", _cultureInfo);
                _label = _resourceManager.GetString("app-menu-doSub", _cultureInfo);
            }
            if (_subscriptionType == SubscriptionType.SmartYearly)
            {
                _title = "Premium Plus Pro";
                _amount = "9999";
                _description = _resourceManager.GetString("app-subscription-yearlyFormula", _cultureInfo);
                _label = _resourceManager.GetString("app-menu-doSub", _cultureInfo);
            }
        }

        void InitializeViewComponents()
        {
            _webView = FindViewById<WebView>(Resource.Id.activityStripeCheckout_webview);
            _progress = FindViewById<ProgressBar>(Resource.Id.progressBar);
            // Tints the spinner's drawable with the given color.
            _progress.IndeterminateDrawable.SetColorFilter(Color.ParseColor("#f44336"), PorterDuff.Mode.Multiply);
        }

        /// <summary>
        /// Builds a page that loads jQuery and Checkout, configures a handler with the key, the
        /// user's email and the UI language, and opens it when the document is ready. The returned
        /// token id goes to Android.GetToken, and a popstate event closes the dialog.
        /// User-dependent strings pass through ToJsString, while _title is inserted into the title
        /// element as is and _amount as a bare number.
        /// </summary>
        string GenerateHtml()
        {
            string value = string.Format(@"<html>") +
                           string.Format(@"<head>") +
                           string.Format(@"<title>{0}</title>", _title) +
                           string.Format(@"</head>") +
                           string.Format(@"<body>") +
                           @"<script src=""https://code.jquery.com/jquery-3.3.1.min.js"" integrity=""sha256-FgpCb/KJQlLNfOu91ta32o/NMZxltwRo8QtmkMRdAu8="" crossorigin=""anonymous""></script>" +
                           @"<script src=""https://checkout.stripe.com/checkout.js""></script><script>var handler = StripeCheckout.configure({" +

                           $"key:'{_stripePublishableKey}'," +
                           $"image:'https://api.example/content/images/round_logo.png'," +
                           $"email: {ToJsString(_userProfile.Email)}," +
                           $"locale:'{_cultureInfo.TwoLetterISOLanguageName}'," +
                           @"token:function(token){Android.GetToken(token.id);}});" +
                               @"$(document).ready(function(){" +
                               "handler.open({" +
                                   "name: 'Lannetra'," +
                                   $"label: {ToJsString(_label)}," +
                                   $"description: {ToJsString(_description)}," +
                                   "currency: 'eur'," +
                                   $"amount: {_amount}" +
                               "});" +
                           "});" +
                  @"window.addEventListener('popstate', function() {" +
                  @"handler.close();" +
                  @"});</script>" +
                           string.Format(@"</body>") +
                           string.Format(@"</html>");

            return value;
        }

        private static string ToJsString(string value)
        {
            return JsonConvert.SerializeObject(value ?? string.Empty, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
        }
    }

    /// <summary>
    /// Bridge object passed to AddJavascriptInterface. It holds the activity so the page's callback
    /// can reach Success.
    /// </summary>
    class MyJSInterface : Java.Lang.Object
    {
        Context context;
        StripeCheckoutActivity _activity;

        public MyJSInterface(Context context, StripeCheckoutActivity activity)
        {
            this.context = context;
            this._activity = activity;
        }

        /// <summary>
        /// Both attributes are needed for JavaScript to call this method: JavascriptInterface makes
        /// the WebView expose it, and Export has Xamarin generate the Java method.
        /// </summary>
        [Android.Webkit.JavascriptInterface]
        [Java.Interop.Export()]
        public void GetToken(string tokenId)
        {
            // Returns at once, because Success is async void and handles its own errors and UI
            // posting.
            _activity.Success(tokenId);
        }
    }
}
