/*
 * Shows the user's referrals and lets them invite a friend by email. OnCreate lays the screen out
 * under a transparent status bar and resolves the culture used for every localized string. It then
 * shows a progress dialog and starts LoadReferral, which fills the list and the activated/total
 * counter or shows an error dialog. Tapping invite checks the email, shows a new progress dialog
 * and calls AddReferral, which posts the invite and on success adds it to the front of the list
 * locally. Both async paths share _referrals, _progressDialog and the adapter, and each of their
 * branches dismisses the progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "ReferralActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ReferralActivity : AppCompatActivity
    {

        /// <summary>
        /// These views are looked up once in InitializeView; InitializeText and the async loaders
        /// expect them to be set already.
        /// </summary>
        TextView _titleTextView, _textTextView, _moreTextView, _countTextView, _infoTextView;
        EditText _emailEditText;
        Button _inviteButton;
        ListView _listView;

        Toolbar _toolbar;
        ProgressDialog _progressDialog;

        /// <summary>
        /// Together these resolve every user-facing string; _cultureInfo is fixed in OnCreate
        /// before any text or dialog reads it.
        /// </summary>
        System.Resources.ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        /// <summary>
        /// Backs the adapter: it is replaced by each load and grows at index 0 on each successful
        /// invite.
        /// </summary>
        List<ReferralDTO> _referrals;
        ReferralAdapter _referralAdapter;

        RegexUtilities _regex;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // On API levels above 19 the window draws behind a transparent status bar; older
            // versions get a theme without a status bar instead.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_BlueNoStatus);
            }

            // Starts empty so the list exists while the first request is still running.
            _referrals = new List<ReferralDTO>();
            _regex = new RegexUtilities();

            SetContentView(Resource.Layout.Referral);
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's current culture and lets CultureInfoManager decide the
            // culture actually used for lookups.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfo = new CultureInfoManager();
            _cultureInfo = cultureInfo.DetermineCulture(_cultureInfo);


            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            // The toolbar grows by the status bar height and pads its content down by the same
            // amount; e.g. a 56 px toolbar under a 24 px bar becomes 80 px tall, with its icons
            // starting 24 px lower.
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            ViewGroup.LayoutParams opt = _toolbar.LayoutParameters;
            opt.Height += statusBarHeight;
            _toolbar.LayoutParameters = opt;
            _toolbar.SetNavigationIcon(Resource.Drawable.arrow_left);
            _toolbar.NavigationClick += (a, b) => { OnBackPressed(); };

            // InitializeView must run first, because InitializeText sets fonts and text on the
            // views it finds.
            InitializeView();
            InitializeText();

            // Shown before the request starts; every branch of LoadReferral dismisses it.
            _progressDialog = new ProgressDialog(this, Resource.Style.StyledProgressDialog);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            // Not awaited, so OnCreate returns while the request runs and the continuation updates
            // the views later.
            LoadReferral();
        }

        //Methods

        async Task LoadReferral()
        {
            // A null result is treated as a failed request; any other result replaces the whole
            // list.
            _referrals = await RequestsSingleton.Instance.GetReferralAsync(ApplicationContext);
            if (_referrals != null)
            {
                // Reverses the returned order in place; AddReferral inserts at index 0, so new
                // invites appear at the same end of the list.
                _referrals.Reverse();
                _referralAdapter = new ReferralAdapter(this, _referrals);
                _listView.Adapter = _referralAdapter;
                // The counter reads activated/total; e.g. 5 referrals of which 2 are Activated
                // shows "2/5".
                _countTextView.Text = _referrals.Where(r => r.Status == ReferralStatus.Activated).Count().ToString() + "/" + _referrals.Count;
                _progressDialog.Dismiss();

            }
            else
            {
                // Reset to an empty list so a later AddReferral can still insert into it.
                _referrals = new List<ReferralDTO>();
                var builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo))
                .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                .SetPositiveButton("Ok", (s, e) =>
                {
                    // Confirming this error leaves the screen through OnBackPressed.
                    OnBackPressed();
                });
                var dialog = builder.Create();
                _progressDialog.Dismiss();
                dialog.Show();
            }
        }

        /// <summary>
        /// Posts the entered email as a serialized ReferralDTO and branches on the HTTP status. OK
        /// updates the list locally, BadRequest shows the invite-failed message and leaves the
        /// screen when confirmed, and any other status shows a generic error and stays on the
        /// screen.
        /// </summary>
        async Task AddReferral()
        {
            var referralValue = await RequestsSingleton.Instance.SetReferralAsync(ApplicationContext, JsonConvert.SerializeObject(new ReferralDTO() { RefereeEmail = _emailEditText.Text }));
            if (referralValue == HttpStatusCode.OK)
            {
                // The local entry holds only the email and is not read back from the server; the
                // counter below is recomputed from this list.
                _referrals.Insert(0, new ReferralDTO() { RefereeEmail = _emailEditText.Text });
                _countTextView.Text = _referrals.Where(r => r.Status == ReferralStatus.Activated).Count().ToString() + "/" + _referrals.Count;
                // Cleared only after its text has been used for the request and the local entry.
                _emailEditText.Text = string.Empty;
                // A new adapter is built over the updated list rather than notifying the existing
                // one.
                _referralAdapter = new ReferralAdapter(this, _referrals);
                _listView.Adapter = _referralAdapter;
                _progressDialog.Dismiss();
            }
            else if (referralValue == HttpStatusCode.BadRequest)
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetMessage(_resourceManager.GetString("app-referral-inviteFailed", _cultureInfo))
                .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                .SetPositiveButton("Ok", (s, e) =>
                {
                    OnBackPressed();
                });
                var dialog = builder.Create();
                _progressDialog.Dismiss();
                dialog.Show();
            }
            else
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo))
                .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                .SetPositiveButton("Ok", (s, e) =>
                {
                });
                var dialog = builder.Create();
                _progressDialog.Dismiss();
                dialog.Show();
            }
        }

        /// <summary>
        /// Looks up the platform dimension named status_bar_height; returns 0 when no such resource
        /// is found, and the toolbar then keeps its original size.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId =
                this.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = this.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        private void InitializeView()
        {
            _titleTextView = FindViewById<TextView>(Resource.Id.TutorialtitleTextView);
            _textTextView = FindViewById<TextView>(Resource.Id.textTextView);
            _moreTextView = FindViewById<TextView>(Resource.Id.moreTextView);
            _countTextView = FindViewById<TextView>(Resource.Id.countTextView);
            _infoTextView = FindViewById<TextView>(Resource.Id.infoTextView);
            _emailEditText = FindViewById<EditText>(Resource.Id.emailEditText);
            _inviteButton = FindViewById<Button>(Resource.Id.inviteButton);
            _listView = FindViewById<ListView>(Resource.Id.itemListView);

            _inviteButton.Click += OnInviteClick;
            // The "show more" text opens ReferralWebActivity.
            _moreTextView.Click += (a, b) =>
            {
                StartActivity(typeof(ReferralWebActivity));
            };
        }

        private void OnInviteClick(object sender, EventArgs e)
        {
            // Empty input is rejected before the regex check. Invalid input shows an error whose
            // Ok button also leaves the screen.
            if (!string.IsNullOrEmpty(_emailEditText.Text) && _regex.IsValidEmail(_emailEditText.Text))
            {
                // Replaces the dialog used for the first load; AddReferral dismisses whichever
                // dialog the field holds when it finishes.
                _progressDialog = new ProgressDialog(this, Resource.Style.StyledProgressDialog);
                _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
                _progressDialog.Indeterminate = true;
                _progressDialog.Show();
                // Not awaited, so the click handler returns at once.
                AddReferral();
            }
            else
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetMessage(_resourceManager.GetString("app-invalidEmail", _cultureInfo))
                .SetTitle(_resourceManager.GetString("app-error", _cultureInfo))
                .SetPositiveButton("Ok", (a, b) =>
                {
                    OnBackPressed();
                });
                var dialog = builder.Create();
                dialog.Show();
            }
        }

        private void InitializeText()
        {
            // Three weights of the same family are loaded from the app's assets and spread over
            // the labels, the input and the button.
            Typeface robotoCondensedRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface robotoCondensedBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface robotoCondensedLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            _titleTextView.Typeface = robotoCondensedLight;
            _textTextView.Typeface = robotoCondensedRegular;
            _moreTextView.Typeface = robotoCondensedBold;
            _countTextView.Typeface = robotoCondensedLight;
            _infoTextView.Typeface = robotoCondensedRegular;
            _emailEditText.Typeface = robotoCondensedRegular;
            _inviteButton.Typeface = robotoCondensedRegular;

            // Every text comes from the string resources in the culture chosen in OnCreate.
            _titleTextView.Text = _resourceManager.GetString("app-inviteFriends", _cultureInfo);
            _textTextView.Text = _resourceManager.GetString("app-referral-explanation", _cultureInfo);
            _moreTextView.Text = _resourceManager.GetString("app-ads-showMore", _cultureInfo);
            _infoTextView.Text = _resourceManager.GetString("app-referral-score", _cultureInfo);
            _inviteButton.Text = _resourceManager.GetString("app-invite", _cultureInfo);

        }
    }
}
