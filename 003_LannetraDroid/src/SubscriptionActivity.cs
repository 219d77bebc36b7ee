/*
 * Shows two subscription offers, lets the user pick one, and opens either checkout or the terms
 * page. OnCreate reads the stored user profile and derives the current subscription status from
 * its subscriptions. Only then does it find and style the views, because the view setup switches
 * on that status and the font setup needs the views. The status is set once. It decides which card
 * is highlighted, which localized texts appear and whether the buy button is enabled, both at
 * start and whenever a card is tapped. The tapped card sets _subSelected, which the buy button
 * forwards to the checkout activity.
 */
using System;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Globalization;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V7.View.Menu;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Util;
using Square.Picasso;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using LanneTra.Droid.Helpers;
using BitmapFactory = Android.Graphics.BitmapFactory;
using Uri = Android.Net.Uri;
using DrariZo.Models.DTO;
using DrariZo.Models;
using DrariZo.Models.Enums;
using LanneTra.Droid.Adapters;
using Android.Gms.Common.Apis;
using Android.Graphics.Drawables;

namespace LanneTra.Droid
{
    [Activity(Label = "SubscriptionActivity", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class SubscriptionActivity : Activity
    {
        /// <summary>
        /// Price labels used here only as display text. Each is joined directly to a localized
        /// suffix such as per-month or per-year.
        /// </summary>
        string _premiumPrice = "9,99€";
        string _premiumPlusPrice = "99,99€";
        TextView _premiumOfferTitleTextView;
        TextView _premiumOfferDescriptionTextView;
        TextView _premiumPlusOfferTitleTextView;
        TextView _premiumPlusOfferDescriptionTextView;
        TextView _top1stTextView;
        TextView _noEngagementTextView;
        TextView _termsTextView;
        TextView _renewalPeriodTextView;
        Button _buyButton;
        LinearLayout _premiumOfferLinear;
        LinearLayout _premiumPlusOfferLinear;
        Android.Support.V7.Widget.Toolbar _toolbar;
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        /// <summary>
        /// The selected card: 0 for the premium card, 1 for the premium plus card. It is forwarded
        /// to checkout under the extra key "monthly".
        /// </summary>
        int _subSelected;
        UserDTO _user;
        LocalStorageManager _storageManager;
        /// <summary>
        /// Set once by SetCurrentSubscriptionStatus during OnCreate and read by all three status
        /// switches. It is not recomputed when a card is tapped.
        /// </summary>
        SubStatus _subscriptionStatus;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Above API level 19 the window draws behind a transparent status bar, and
            // InitializeViewComponents pads the toolbar to make room for it. Older versions use
            // the LightStatusBar theme instead.
            if ((int)Android.OS.Build.VERSION.SdkInt > 19)
            {
                // LayoutFullscreen lets content extend under the status bar. LayoutStable keeps
                // the layout insets steady when system bar visibility changes.
                this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LayoutStable | (StatusBarVisibility)SystemUiFlags.LayoutFullscreen;
                this.Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.LightStatusBar);
            }

            SetContentView(Resource.Layout.SubscriptionLayout);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();

            // Every localized string in this activity is looked up with the culture returned here,
            // which starts from the thread's current culture.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _storageManager = new LocalStorageManager();
            // _user must be non-null here, because SetCurrentSubscriptionStatus reads its
            // Subscriptions immediately after.
            _user = _storageManager.ReadUserProfile(this);

            // Must run before InitializeViewComponents, whose switch reads _subscriptionStatus.
            // InitializeTypeface must come after InitializeViewComponents because it styles the
            // views found there.
            SetCurrentSubscriptionStatus();

            InitializeViewComponents();

            InitializeTypeface();
        }

        private void InitializeViewComponents()
        {
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.subToolbar);
            // The toolbar is pushed down by the status bar height and grown by the same amount, so
            // its content sits below the status bar while its background extends under it. If no
            // height is found, both adjustments add 0.
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            ViewGroup.LayoutParams param = _toolbar.LayoutParameters;
            // Adding pixels to LayoutParameters.Height assumes the layout gives the toolbar a
            // fixed height rather than a match or wrap constant.
            param.Height += statusBarHeight;
            _toolbar.LayoutParameters = param;

            _toolbar.Title = _resourceManager.GetString("app-menu-formule", _cultureInfo);
            _toolbar.SetNavigationIcon(Resource.Drawable.backArrow);

            _toolbar.NavigationClick += _toolbar_NavigationClick;

            _top1stTextView = FindViewById<TextView>(Resource.Id.top1stTextView);
            _noEngagementTextView = FindViewById<TextView>(Resource.Id.noEngagementTextView);
            _premiumOfferLinear = FindViewById<LinearLayout>(Resource.Id.premiumOfferLinear);
            _premiumPlusOfferLinear = FindViewById<LinearLayout>(Resource.Id.premiumPlusOfferLinear);
            _premiumOfferTitleTextView = FindViewById<TextView>(Resource.Id.premiumOfferTitleTextView);
            _premiumOfferDescriptionTextView = FindViewById<TextView>(Resource.Id.premiumOfferDescriptionTextView);
            _premiumPlusOfferTitleTextView = FindViewById<TextView>(Resource.Id.premiumPlusOfferTitleTextView);
            _premiumPlusOfferDescriptionTextView = FindViewById<TextView>(Resource.Id.premiumPlusOfferDescriptionTextView);
            _renewalPeriodTextView = FindViewById<TextView>(Resource.Id.renewalPeriodTextView);
            _buyButton = FindViewById<Button>(Resource.Id.unlockButton);
            _termsTextView = FindViewById<TextView>(Resource.Id.termsTextView);

            _premiumOfferLinear.Click += _premiumOfferLinear_Click;
            _premiumPlusOfferLinear.Click += _premiumPlusOfferLinear_Click;
            _buyButton.Click += _buyButton_Click;

            // Defaults to the premium card; only the PremiumPlus case below changes it to 1.
            _subSelected = 0;

            // Placeholder text; each case of the switch below replaces it.
            _buyButton.Text = _resourceManager.GetString("app-oneMoment", _cultureInfo);

            _termsTextView.Text = _resourceManager.GetString("app-subscription-terms", _cultureInfo);

            _termsTextView.Click += _termsTextView_Click;

            // Each case highlights one card with a purple background and white text, and shows the
            // other with a white background and fixed-colour text. None and CannotTrial highlight
            // the premium card, with trial wording or plain subscribe wording. Premium and
            // PremiumPlus highlight the card already held and disable the buy button.
            switch (_subscriptionStatus)
            {
                case SubStatus.None:
                    _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusWhiteBackground);
                    _premiumPlusOfferTitleTextView.SetTextColor(Color.ParseColor("#FF6950AD"));
                    _premiumPlusOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF6950AD"));
                    _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPurpleBackground);
                    _premiumOfferTitleTextView.SetTextColor(Color.White);
                    _premiumOfferDescriptionTextView.SetTextColor(Color.White);
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-freeTrialTitle", _cultureInfo);
                    _noEngagementTextView.Text = _resourceManager.GetString("app-subscription-withoutEngagement", _cultureInfo);
                    _buyButton.Text = _resourceManager.GetString("app-subscription-beginFreeTrial", _cultureInfo);
                    // Price and suffix are joined with no separator, so any spacing must come from
                    // the resource string.
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonthAfterTrial", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    break;

                case SubStatus.CannotTrial:
                    _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusWhiteBackground);
                    _premiumPlusOfferTitleTextView.SetTextColor(Color.ParseColor("#FF6950AD"));
                    _premiumPlusOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF6950AD"));

                    _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPurpleBackground);
                    _premiumOfferTitleTextView.SetTextColor(Color.White);
                    _premiumOfferDescriptionTextView.SetTextColor(Color.White);
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-SelectSubscription", _cultureInfo);
                    // Without trial wording, the no-engagement line is cleared rather than hidden.
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribeCTA", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    break;

                case SubStatus.Premium:
                    _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusWhiteBackground);
                    _premiumPlusOfferTitleTextView.SetTextColor(Color.ParseColor("#FF6950AD"));
                    _premiumPlusOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF6950AD"));

                    _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPurpleBackground);
                    _premiumOfferTitleTextView.SetTextColor(Color.White);
                    _premiumOfferDescriptionTextView.SetTextColor(Color.White);
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-currentSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribedYet", _cultureInfo);
                    _buyButton.Enabled = false;
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    break;

                case SubStatus.PremiumPlus:
                    // Keeps _subSelected in step with the highlighted premium plus card. The buy
                    // button is disabled below and stays so unless the premium card is tapped.
                    _subSelected = 1;

                    _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumWhiteBackground);
                    _premiumOfferTitleTextView.SetTextColor(Color.ParseColor("#FF5082AD"));
                    _premiumOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF5082AD"));

                    _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusPurpleBackground);
                    _premiumPlusOfferTitleTextView.SetTextColor(Color.White);
                    _premiumPlusOfferDescriptionTextView.SetTextColor(Color.White);
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-currentSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribedYet", _cultureInfo);
                    _buyButton.Enabled = false;
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalYearly", _cultureInfo);
                    break;
            }
        }

        /// <summary>
        /// Back navigation starts the home activity explicitly instead of calling Finish.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Intent intent = new Intent(ApplicationContext, typeof(Activities.HomeActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Highlights the premium card, selects 0 and refreshes the texts for the current status.
        /// The button is re-enabled in every case except Premium, where the user already holds this
        /// offer. PremiumPlus shows wording for switching to premium.
        /// </summary>
        private void _premiumOfferLinear_Click(object sender, EventArgs e)
        {
            _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusWhiteBackground);
            _premiumPlusOfferTitleTextView.SetTextColor(Color.ParseColor("#FF6950AD"));
            _premiumPlusOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF6950AD"));

            _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPurpleBackground);
            _premiumOfferTitleTextView.SetTextColor(Color.White);
            _premiumOfferDescriptionTextView.SetTextColor(Color.White);

            _subSelected = 0;

            switch (_subscriptionStatus)
            {
                case SubStatus.None:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-freeTrialTitle", _cultureInfo);
                    _noEngagementTextView.Text = _resourceManager.GetString("app-subscription-withoutEngagement", _cultureInfo);
                    _buyButton.Text = _resourceManager.GetString("app-subscription-beginFreeTrial", _cultureInfo);
                    // The trial price wording on the premium card appears only while the status is
                    // None.
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonthAfterTrial", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    _buyButton.Enabled = true;
                    break;

                case SubStatus.CannotTrial:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-SelectSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribeCTA", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    _buyButton.Enabled = true;

                    break;

                case SubStatus.Premium:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-currentSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribedYet", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _buyButton.Enabled = false;
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);

                    break;

                // A premium plus holder tapping the premium card is offered a switch, so the
                // button is enabled.
                case SubStatus.PremiumPlus:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-switchSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-switchPremium", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalMonthly", _cultureInfo);
                    _buyButton.Enabled = true;

                    break;

            }
        }

        /// <summary>
        /// Mirrors _premiumOfferLinear_Click for the premium plus card: selects 1 and shows yearly
        /// renewal wording. The button is enabled in every case except PremiumPlus, the offer
        /// already held. Premium shows wording for switching to premium plus.
        /// </summary>
        private void _premiumPlusOfferLinear_Click(object sender, EventArgs e)
        {
            _premiumOfferLinear.Background = GetDrawable(Resource.Drawable.premiumWhiteBackground);
            _premiumOfferTitleTextView.SetTextColor(Color.ParseColor("#FF5082AD"));
            _premiumOfferDescriptionTextView.SetTextColor(Color.ParseColor("#FF5082AD"));

            _premiumPlusOfferLinear.Background = GetDrawable(Resource.Drawable.premiumPlusPurpleBackground);
            _premiumPlusOfferTitleTextView.SetTextColor(Color.White);
            _premiumPlusOfferDescriptionTextView.SetTextColor(Color.White);

            _subSelected = 1;

            switch (_subscriptionStatus)
            {
                case SubStatus.None:
                    // No trial wording is shown on this card even for None, so the trial title and
                    // no-engagement text are replaced.
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-SelectSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribeCTA", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonthAfterTrial", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalYearly", _cultureInfo);
                    _buyButton.Enabled = true;

                    break;

                case SubStatus.CannotTrial:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-SelectSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribeCTA", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _premiumPlusOfferDescriptionTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalYearly", _cultureInfo);
                    _buyButton.Enabled = true;

                    break;

                // A premium holder tapping the premium plus card is offered a switch, so the
                // button is enabled.
                case SubStatus.Premium:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-switchSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-switchPremiumPlus", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _renewalPeriodTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _buyButton.Enabled = true;
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalYearly", _cultureInfo);

                    break;

                // Tapping the card already held keeps the button disabled, the same as the initial
                // PremiumPlus setup.
                case SubStatus.PremiumPlus:
                    _top1stTextView.Text = _resourceManager.GetString("app-subscription-currentSubscription", _cultureInfo);
                    _noEngagementTextView.Text = "";
                    _buyButton.Text = _resourceManager.GetString("app-subscription-subscribedYet", _cultureInfo);
                    _premiumOfferDescriptionTextView.Text = _premiumPrice + _resourceManager.GetString("app-subscription-perMonth", _cultureInfo);
                    _renewalPeriodTextView.Text = _premiumPlusPrice + _resourceManager.GetString("app-subscription-perYear", _cultureInfo);
                    _renewalPeriodTextView.Text = _resourceManager.GetString("app-subscription-AutoRenewalYearly", _cultureInfo);
                    _buyButton.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Forwards _subSelected as an int extra: 0 for premium, 1 for premium plus. No status
        /// check is made here, so the disabled button is what stops a purchase of an offer already
        /// held.
        /// </summary>
        private void _buyButton_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Application, typeof(Activities.StripeCheckoutActivity));
            intent.PutExtra("monthly", _subSelected);
            StartActivity(intent);
        }

        /// <summary>
        /// Opens the terms page inside WebActivity, passing its address as the "url" extra.
        /// </summary>
        private void _termsTextView_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(Activities.WebActivity));
            intent.PutExtra("url", "https://www.fitapp.example/legal/conditions");
            StartActivity(intent);
        }

        /// <summary>
        /// Looks up the platform's status_bar_height dimension. GetIdentifier returns 0 when the
        /// resource is absent, so the method then returns 0 and the toolbar is left unshifted.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int statusBarHeightId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (statusBarHeightId > 0)
            {
                result = Resources.GetDimensionPixelSize(statusBarHeightId);
            }
            return result;
        }

        /// <summary>
        /// Loads three condensed font weights from the app assets on each call. Titles and the
        /// button get bold, and the other texts get regular. Must run after
        /// InitializeViewComponents, which assigns these fields.
        /// </summary>
        private void InitializeTypeface()
        {
            var robotoCondensedFont = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var robotoCondensedFontBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var robotoCondensedFontLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _top1stTextView.Typeface = robotoCondensedFontBold;
            _noEngagementTextView.Typeface = robotoCondensedFont;
            _premiumOfferTitleTextView.Typeface = robotoCondensedFontBold;
            _premiumOfferDescriptionTextView.Typeface = robotoCondensedFont;
            _premiumPlusOfferTitleTextView.Typeface = robotoCondensedFontBold;
            _premiumPlusOfferDescriptionTextView.Typeface = robotoCondensedFont;
            _renewalPeriodTextView.Typeface = robotoCondensedFont;
            _buyButton.Typeface = robotoCondensedFontBold;
            _termsTextView.Typeface = robotoCondensedFont;
        }

        /// <summary>
        /// Status rules: a null or empty subscription list gives None. Otherwise the first
        /// subscription in list order that is still running decides: SmartYearly gives PremiumPlus
        /// and any other type gives Premium. If no subscription is still running, the status is
        /// CannotTrial, so a past subscriber sees no trial wording.
        /// </summary>
        private void SetCurrentSubscriptionStatus()
        {
            if (_user.Subscriptions != null && _user.Subscriptions.Any())
            {
                // Only calendar dates are compared. An EndsOn of today at 00:01 and Now at 18:00
                // today both reduce to today's date, so that subscription still counts as running.
                // The first match in list order wins, not the one ending latest.
                SubscriptionDTO latestSub = _user.Subscriptions.FirstOrDefault(s => s.EndsOn.Date >= DateTime.Now.Date);

                if (latestSub != null)
                {
                    if (latestSub.SubscriptionType == SubscriptionType.SmartYearly)
                    {
                        _subscriptionStatus = SubStatus.PremiumPlus;
                    }
                    else
                    {
                        _subscriptionStatus = SubStatus.Premium;
                    }
                }
                else
                {
                    _subscriptionStatus = SubStatus.CannotTrial;
                }
            }
            else
            {
                _subscriptionStatus = SubStatus.None;
            }
        }
    }
}
