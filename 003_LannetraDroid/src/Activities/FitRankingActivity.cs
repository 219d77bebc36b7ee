/*
 * Shows a fitness ranking screen with four views: the all-time community ranking, the
 * current-month community ranking, a ranking of business users, and a ranking of business teams by
 * summed fits. LoadView fetches the data once and shows the all-time community list first. After
 * that, the top buttons set _screenState and _business, and the sub buttons set _subScreenState.
 * Each switch redraws from the lists already held in fields, with no new fetch. In every view, the
 * entry flagged IsCurrentUser == 1 goes into the fixed current-user row and the other entries go
 * to the list adapter. The state fields start at zero and false, which matches the general/always
 * view that LoadView shows first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// The activity is locked to portrait.
    /// </summary>
    [Activity(Label = "FitRankingActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FitRankingActivity : Activity
    {
        /// <summary>
        /// The order of steps matters. The layout must be set before InitializeViewComponents looks
        /// up views. The resource manager and culture must exist before SetTexts. _user must be
        /// read before LoadView and the click handlers use it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // On SDK levels above 19, content is laid out behind a transparent status bar. Older
            // levels get the activity theme instead.
            if ((int)global::Android.OS.Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.LannetraActivityTheme);
            }

            _request = new JsonApiRequests();
            _localStorageManager = new LocalStorageManager();

            // Every GetString call in this class uses this resource manager together with the
            // culture that CultureInfoManager derives from the thread culture.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            SetContentView(Resource.Layout.FitRanking);

            _user = _localStorageManager.ReadUserProfile(this);

            InitializeViewComponents();

            // The more button and the message stay hidden until a business view finds no business
            // name on the profile.
            _moreButton.Visibility = ViewStates.Invisible;
            _messageTextView.Visibility = ViewStates.Invisible;

            SetTexts();

            LoadView();
        }

        /// <summary>
        /// This is async void and runs fire-and-forget from OnCreate. A failure in any awaited
        /// request, or in the view setup after it, lands in the catch block, which shows a
        /// connectivity dialog instead of the ranking.
        /// </summary>
        async void LoadView()
        {
            try
            {
                // The token is read again for each request. Both community lists must be filled
                // before LoadNormalView runs, because it reads them directly.
                _communityUsers = await _request.GetGlobalCommunityRanking(_localStorageManager.ReadToken(this));
                _communityMonthUsers = await _request.GetCurrentMonthCommunityRanking(_localStorageManager.ReadToken(this));

                // _businessUsers stays null when the profile has no business name. Both business
                // views check BusinessName first and return before touching it.
                if (!string.IsNullOrEmpty(_user.BusinessName))
                    _businessUsers = await RequestsSingleton.Instance.GetBusinessUsersAsync(this);

                FitStorageManager.GetAllRanks();

                // Passing false selects the all-time list, which matches the initial zero values
                // of _screenState and _subScreenState.
                LoadNormalView(false);

                // The progress bar is swapped for the content only after the data has loaded. On
                // failure, the progress bar stays visible behind the dialog.
                _progressBar.Visibility = ViewStates.Invisible;
                _contentLinear.Visibility = ViewStates.Visible;

                // This counts locally recorded activities that have not been synced. For example,
                // a count of 3 gives a message of four parts joined by spaces: the "you have"
                // text, 3, the "unsynchronized activities" text and the synchronize hint.
                var userSyncCount = _localStorageManager.GetUnSyncedActivitiesCount(this);

                if (userSyncCount > 0)
                {
                    var builder = new AlertDialog.Builder(this, Resource.Style.LannetraAlertDialogStyle);
                    var message = string.Format("{0} {1} {2} {3}", _resourceManager.GetString("app_youHave", _cultureInfo), userSyncCount, _resourceManager.GetString("app_unsynchronizedActivities", _cultureInfo), _resourceManager.GetString("app_fitRanking_synchronize", _cultureInfo));

                    builder.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                        .SetMessage(message)
                        .SetNeutralButton("ok", (a, b) =>
                        {
                            // The neutral button only dismisses the dialog.
                            return;
                        });

                    var alertDialog = builder.Create();
                    alertDialog.Show();
                }
            }
            catch
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.LannetraAlertDialogStyle);
                builder.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetMessage(_resourceManager.GetString("app-planCreator-connectivityIssue", _cultureInfo))
                    .SetNeutralButton("Ok", (a, b) =>
                    {
                        // On the connectivity error, the button opens HomeActivity through the
                        // application context.
                        var intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                        StartActivity(intent);
                        return;
                    });

                var alertDialog = builder.Create();
                alertDialog.Show();
            }
        }

        private void InitializeViewComponents()
        {
            // The month name comes from DateTime.Now in the thread's current culture, not
            // _cultureInfo. Its first letter is then upper-cased, so for example "janvier" becomes
            // "Janvier".
            _currentMonthName = DateTime.Now.ToString("MMMM");
            _currentMonthName = _currentMonthName.First().ToString().ToUpper() + _currentMonthName.Substring(1);
            _backImageButton = FindViewById<ImageButton>(Resource.Id.backImageButton);
            _backImageButton.Click += _backImageButton_Click;
            _titleTextView = FindViewById<TextView>(Resource.Id.titlTextView);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            _contentLinear = FindViewById<LinearLayout>(Resource.Id.contentLinear);
            _messageTextView = FindViewById<TextView>(Resource.Id.messageTextView);
            _moreButton = FindViewById<Button>(Resource.Id.moreButton);

            // Buttons
            _generalButton = FindViewById<Button>(Resource.Id.generalButton);
            _businessButton = FindViewById<Button>(Resource.Id.businessButton);
            _alwaysButton = FindViewById<Button>(Resource.Id.alwaysButton);
            _monthButton = FindViewById<Button>(Resource.Id.monthButton);
            _generalButton.Click += _generalButton_Click;
            _businessButton.Click += _businessButton_Click;
            _alwaysButton.Click += _alwaysButton_Click;
            _monthButton.Click += _monthButton_Click;
            _moreButton.Click += _moreButton_Click;

            // The spinner shows and the content is hidden until LoadView finishes loading.
            _progressBar.Visibility = ViewStates.Visible;
            _contentLinear.Visibility = ViewStates.Invisible;

            _labelRowLinear = FindViewById<LinearLayout>(Resource.Id.labelRowLinear);
            _positionLabelTextView = FindViewById<TextView>(Resource.Id.positionLabelTextView);
            _usernameLabelTextView = FindViewById<TextView>(Resource.Id.usernameLabelTextView);
            _rankLabelTextView = FindViewById<TextView>(Resource.Id.rankLabelTextView);

            _currentUserRowLinear = FindViewById<LinearLayout>(Resource.Id.currentUserRowLinear);
            _currentUserPositionTextView = FindViewById<TextView>(Resource.Id.currentUserPositionTextView);
            _currentUserUsernameTextView = FindViewById<TextView>(Resource.Id.currentUserUsernameTextView);
            _currentUserFitsTextView = FindViewById<TextView>(Resource.Id.currentUserFitsTextView);
            _currentUserRankTextView = FindViewById<TextView>(Resource.Id.currentUserRankTextView);

            _listView = FindViewById<ListView>(Resource.Id.listView);

            // Both header rows get rounded backgrounds built in code, each with a corner radius of
            // 6 pixels.
            var labelRowShape = new Android.Graphics.Drawables.GradientDrawable();
            labelRowShape.SetColor(Android.Graphics.Color.ParseColor("#ffffff"));
            labelRowShape.SetCornerRadius(6);
            _labelRowLinear.Background = labelRowShape;

            var currentUserRowShape = new Android.Graphics.Drawables.GradientDrawable();
            currentUserRowShape.SetCornerRadius(6);
            currentUserRowShape.SetColor(Android.Graphics.Color.ParseColor("#DF930D"));
            _currentUserRowLinear.Background = currentUserRowShape;

        }

        /// <summary>
        /// Builds a send intent with a fixed recipient and subject, and a body that ends with the
        /// user's first and last name. The message/rfc822 type asks for mail apps. If no app can
        /// handle it, ActivityNotFoundException is swallowed and the tap does nothing.
        /// </summary>
        void _moreButton_Click(object sender, EventArgs e)
        {
            Android.Content.Intent email = new Android.Content.Intent(Android.Content.Intent.ActionSend);
            email.PutExtra(Android.Content.Intent.ExtraEmail, new string[]{
                "work@company.example"
            });


            email.PutExtra(Android.Content.Intent.ExtraSubject, "Demande d'informations Lannetra@Work");
            email.PutExtra(Android.Content.Intent.ExtraText, "Je souhaite être recontacté car je pense que le programme Lannetra@Work peut intéresser mon entreprise.  " + _user.FirstName + " " + _user.LastName);
            email.SetType("message/rfc822");

            try
            {
                StartActivity(email);
            }
            catch (ActivityNotFoundException)
            {
            }
        }

        /// <summary>
        /// This is the second sub button. The guard skips the redraw when it is already selected.
        /// In business mode it shows the team totals; otherwise it shows the current-month
        /// community list.
        /// </summary>
        void _monthButton_Click(object sender, EventArgs e)
        {
            if (_subScreenState != 1)
            {
                _subScreenState = 1;

                // The selected sub button gets the white background and the other the dark one.
                // _alwaysButton_Click mirrors this.
                _alwaysButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _monthButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _alwaysButton.SetTextColor(Color.Rgb(255, 255, 255));
                _monthButton.SetTextColor(Color.Rgb(136, 136, 136));

                if (_business)
                {
                    LoadBusinessTeamView();
                    return;
                }
                LoadNormalView(true);
            }
        }

        /// <summary>
        /// This is the first sub button. It shows the business users list in business mode, or the
        /// all-time community list otherwise.
        /// </summary>
        void _alwaysButton_Click(object sender, EventArgs e)
        {
            if (_subScreenState != 0)
            {
                _subScreenState = 0;

                _alwaysButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _monthButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _alwaysButton.SetTextColor(Color.Rgb(136, 136, 136));
                _monthButton.SetTextColor(Color.Rgb(255, 255, 255));

                if (_business)
                {
                    LoadBusinessView();
                    return;
                }
                LoadNormalView(false);
            }
        }

        /// <summary>
        /// Builds a per-team ranking from _businessUsers. Without a business name on the profile,
        /// it shows the message and the more button and clears the list instead.
        /// </summary>
        private void LoadBusinessTeamView()
        {
            if (string.IsNullOrEmpty(_user.BusinessName))
            {
                _currentUserRowLinear.Visibility = ViewStates.Invisible;
                _labelRowLinear.Visibility = ViewStates.Invisible;
                _moreButton.Visibility = ViewStates.Visible;
                _messageTextView.Visibility = ViewStates.Visible;

                _listView.Adapter = null;
                return;
            }


            List<BusinessUserDTO> _businessTeamUsers = new List<BusinessUserDTO>();
            // Teams are numbered by their summed fits, highest first. For example, rows A:10, B:5,
            // A:7, B:20 give B position 1 with 25 fits and A position 2 with 17 fits.
            var teams = _businessUsers.GroupBy(b => b.Team).OrderByDescending(t => t.Sum(i => i.Fits)).ToList();
            // A position is used only by teams with a non-empty name, because continue skips the
            // increment. For example, with the sorted groups [unnamed, B, A], B gets position 1
            // and A gets position 2.
            int position = 1;

            foreach (var team in teams)
            {
                if (string.IsNullOrEmpty(team.Key))
                {
                    continue;
                }
                // A team counts as the user's team when any of its members has IsCurrentUser == 1.
                // The summary row carries that flag so that team can be split off into the fixed
                // row.
                if (team.Any(c => c.IsCurrentUser == 1))
                {
                    _businessTeamUsers.Add(new BusinessUserDTO
                    {
                        Fits = team.Sum(i => i.Fits),
                        Team = team.FirstOrDefault().Team,
                        Position = position,
                        IsCurrentUser = 1
                    });
                }
                else
                {
                    _businessTeamUsers.Add(new BusinessUserDTO
                    {
                        Fits = team.Sum(i => i.Fits),
                        Team = team.FirstOrDefault().Team,
                        Position = position,
                        IsCurrentUser = 0
                    });
                }
                position++;
            }

            // There are three outcomes. With no named team, the noTeam message shows. With teams
            // but none containing the user, the notInTeam message shows. Otherwise, the other
            // teams fill the list and the user's team fills the fixed row.
            if (_businessTeamUsers.Count > 0)
            {
                var currentUser = _businessTeamUsers.FirstOrDefault(c => c.IsCurrentUser == 1);

                if (currentUser != null)
                {
                    var users = _businessTeamUsers.Where(c => c.IsCurrentUser == 0).ToList();

                    var adapter = new BusinessTeamRankingAdapter(this, users);

                    _listView.Adapter = adapter;

                    _currentUserPositionTextView.Text = currentUser.Position.ToString();
                    _currentUserUsernameTextView.Text = currentUser.Team;
                    _currentUserFitsTextView.Text = currentUser.Fits.ToString();
                    // Team rows have no rank, so the rank cell and its header are blanked, and the
                    // username header is relabeled as the team header.
                    _currentUserRankTextView.Text = "";

                    _usernameLabelTextView.Text = _resourceManager.GetString("app-work-team", _cultureInfo);
                    _rankLabelTextView.Text = "";

                    // The title gets the business name appended to show which company's teams are
                    // ranked.
                    _titleTextView.Text = _resourceManager.GetString("app-rankingTitle", _cultureInfo) + " - " + _user.BusinessName;
                }
                else
                {
                    _currentUserRowLinear.Visibility = ViewStates.Invisible;
                    _labelRowLinear.Visibility = ViewStates.Invisible;
                    _messageTextView.Visibility = ViewStates.Visible;
                    _messageTextView.Text = _resourceManager.GetString("app-work-notInTeam", _cultureInfo);
                    _listView.Adapter = null;
                }
            }
            else
            {
                _currentUserRowLinear.Visibility = ViewStates.Invisible;
                _labelRowLinear.Visibility = ViewStates.Invisible;
                _messageTextView.Visibility = ViewStates.Visible;
                _messageTextView.Text = _resourceManager.GetString("app-work-noTeam", _cultureInfo);
                _listView.Adapter = null;
            }
        }

        /// <summary>
        /// Switches to the business tab. It resets the sub tab to the first one, relabels the sub
        /// buttons as general and business team, and always opens the users view.
        /// </summary>
        void _businessButton_Click(object sender, EventArgs e)
        {
            if (_screenState != 1)
            {
                _business = true;
                _screenState = 1;
                _subScreenState = 0;

                _alwaysButton.Text = _resourceManager.GetString("app-general", _cultureInfo);
                _monthButton.Text = _resourceManager.GetString("app-businessTeam", _cultureInfo);

                _generalButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _businessButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _generalButton.SetTextColor(Color.Rgb(255, 255, 255));
                _businessButton.SetTextColor(Color.Rgb(136, 136, 136));

                _alwaysButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _monthButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _alwaysButton.SetTextColor(Color.Rgb(136, 136, 136));
                _monthButton.SetTextColor(Color.Rgb(255, 255, 255));

                LoadBusinessView();
            }
        }

        /// <summary>
        /// Switches back to the general tab. It relabels the sub buttons as always and the month
        /// name, and resets to the all-time list.
        /// </summary>
        void _generalButton_Click(object sender, EventArgs e)
        {
            if (_screenState != 0)
            {
                _subScreenState = 0;

                _business = false;
                _alwaysButton.Text = _resourceManager.GetString("app-always", _cultureInfo);
                _monthButton.Text = _currentMonthName;

                _screenState = 0;

                _generalButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _businessButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _generalButton.SetTextColor(Color.Rgb(136, 136, 136));
                _businessButton.SetTextColor(Color.Rgb(255, 255, 255));

                _alwaysButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_white);
                _monthButton.SetBackgroundResource(Resource.Drawable.ondaron_rectangle_background_start_dark);
                _alwaysButton.SetTextColor(Color.Rgb(136, 136, 136));
                _monthButton.SetTextColor(Color.Rgb(255, 255, 255));

                LoadNormalView(false);
            }
        }

        /// <summary>
        /// month chooses between the current-month list and the all-time list. The visibilities
        /// hidden by the business views are restored first. Any exception, such as a null list or
        /// no matching rank, is recorded to Crashlytics, and the screen is left partly updated.
        /// </summary>
        private void LoadNormalView(bool month)
        {
            try
            {
                _moreButton.Visibility = ViewStates.Invisible;
                _messageTextView.Visibility = ViewStates.Invisible;
                _currentUserRowLinear.Visibility = ViewStates.Visible;
                _labelRowLinear.Visibility = ViewStates.Visible;
                List<CommunityUserDTO> users;
                CommunityUserDTO currentUser;

                if (!month)
                {
                    currentUser = _communityUsers.FirstOrDefault(c => c.IsCurrentUser == 1);
                    users = _communityUsers.Where(c => c.IsCurrentUser == 0).ToList();
                }
                else
                {
                    currentUser = _communityMonthUsers.FirstOrDefault(c => c.IsCurrentUser == 1);
                    users = _communityMonthUsers.Where(c => c.IsCurrentUser == 0).ToList();
                }

                var adapter = new FitRankingAdapter(this, users);

                _listView.Adapter = adapter;

                // Rank labels come from locally stored rank definitions, not from the ranking
                // response.
                var ranks = FitStorageManager.GetAllRanks();
                if (currentUser != null)
                {
                    _currentUserPositionTextView.Text = currentUser.Position.ToString();
                    _currentUserUsernameTextView.Text = currentUser.Username;
                    _currentUserFitsTextView.Text = currentUser.Fits.ToString();
                    // The label is matched on the profile's FitRank, not on the ranking entry. If
                    // no rank matches, FirstOrDefault returns null, the RankLabel access throws,
                    // and the catch block records the exception.
                    _currentUserRankTextView.Text = ranks.OrderBy(r => r.Rank).FirstOrDefault(r => r.Rank == (int)_user.FitRank).RankLabel;
                }
                else
                {
                    // When the user is absent from the ranking, placeholders "-" and "0" are
                    // shown, and the username comes from the profile.
                    _currentUserPositionTextView.Text = "-";
                    _currentUserFitsTextView.Text = "0";
                    // Username from the username of the user profile
                    _currentUserUsernameTextView.Text = _user.PublicUsername;
                    _currentUserRankTextView.Text = ranks.OrderBy(r => r.Rank).FirstOrDefault(r => r.Rank == (int)_user.FitRank).RankLabel;
                }

                _titleTextView.Text = _resourceManager.GetString("app-rankingTitle", _cultureInfo);

                _titleTextView.Text = _resourceManager.GetString("app-rankingTitle", _cultureInfo);
                _usernameLabelTextView.Text = _resourceManager.GetString("app-username", _cultureInfo);
                _rankLabelTextView.Text = _resourceManager.GetString("app-rank", _cultureInfo);
            }
            catch (Exception ex)
            {
                Crashlytics.Instance.RecordException(ex);
            }
        }

        /// <summary>
        /// Lists the business's users. The user's own entry fills the fixed row, with Team shown in
        /// the rank column, whose header is relabeled as team.
        /// </summary>
        private void LoadBusinessView()
        {
            if (string.IsNullOrEmpty(_user.BusinessName))
            {
                _currentUserRowLinear.Visibility = ViewStates.Invisible;
                _labelRowLinear.Visibility = ViewStates.Invisible;
                _moreButton.Visibility = ViewStates.Visible;
                _messageTextView.Visibility = ViewStates.Visible;

                _listView.Adapter = null;
                return;
            }


            _currentUserRowLinear.Visibility = ViewStates.Visible;
            _labelRowLinear.Visibility = ViewStates.Visible;
            _messageTextView.Visibility = ViewStates.Invisible;
            // _businessUsers is reached only when BusinessName is set, which is the same condition
            // LoadView used to fetch it.
            var currentUser = _businessUsers.FirstOrDefault(c => c.IsCurrentUser == 1);
            var users = _businessUsers.Where(c => c.IsCurrentUser == 0).ToList();

            var adapter = new BusinessRankingAdapter(this, users);

            _listView.Adapter = adapter;

            if (currentUser != null)
            {
                _currentUserPositionTextView.Text = currentUser.Position.ToString();
                _currentUserUsernameTextView.Text = currentUser.Username;
                _currentUserFitsTextView.Text = currentUser.Fits.ToString();
                _currentUserRankTextView.Text = currentUser.Team;
            }
            else
            {
                // When the user is not in the list, the position and fits cells keep whatever text
                // the previous view left in them.
                _currentUserUsernameTextView.Text = _user.PublicUsername;
                _currentUserRankTextView.Text = "-";
            }

            _rankLabelTextView.Text = _resourceManager.GetString("app-work-team", _cultureInfo);
            _usernameLabelTextView.Text = _resourceManager.GetString("app-username", _cultureInfo);

            // The business name is appended to the title so the user can see which company's
            // ranking is shown.
            _titleTextView.Text = _resourceManager.GetString("app-rankingTitle", _cultureInfo) + " - " + _user.BusinessName;
        }

        /// <summary>
        /// Loads condensed typefaces from the app assets and applies the light one to the title,
        /// the header labels, the current-user row and the message. It then sets the default texts
        /// for the general/always view.
        /// </summary>
        private void SetTexts()
        {
            #region TYPEFACES
            var robotoCondensedBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var robotoCondensedRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var robotoCondensedLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            this._titleTextView.Typeface = robotoCondensedLight;

            this._positionLabelTextView.Typeface = robotoCondensedLight;
            this._rankLabelTextView.Typeface = robotoCondensedLight;
            this._usernameLabelTextView.Typeface = robotoCondensedLight;

            this._currentUserPositionTextView.Typeface = robotoCondensedLight;
            this._currentUserUsernameTextView.Typeface = robotoCondensedLight;
            this._currentUserFitsTextView.Typeface = robotoCondensedLight;
            this._currentUserRankTextView.Typeface = robotoCondensedLight;

            _messageTextView.Typeface = robotoCondensedLight;
            #endregion

            _titleTextView.Text = _resourceManager.GetString("app-rankingTitle", _cultureInfo);
            _usernameLabelTextView.Text = _resourceManager.GetString("app-username", _cultureInfo);
            _rankLabelTextView.Text = _resourceManager.GetString("app-rank", _cultureInfo);
            // The default message is the no-business prompt, which the business views reveal when
            // the profile has no business name. The team view's other branches overwrite this
            // text.
            _messageTextView.Text = _resourceManager.GetString("app-work-rankingNoBusiness", _cultureInfo);

            _moreButton.Text = _resourceManager.GetString("app-ads-showMore", _cultureInfo);
            _generalButton.Text = _resourceManager.GetString("app-general", _cultureInfo);
            _businessButton.Text = _resourceManager.GetString("app-business", _cultureInfo);
            _alwaysButton.Text = _resourceManager.GetString("app-always", _cultureInfo);
            // The month button starts with the capitalized month name computed in
            // InitializeViewComponents.
            _monthButton.Text = _currentMonthName;
        }

        /// <summary>
        /// The back button behaves the same as the system back action.
        /// </summary>
        void _backImageButton_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }


        /// <summary>
        /// These view references are all filled by InitializeViewComponents after the layout is
        /// set.
        /// </summary>
        private ImageButton _backImageButton;
        private TextView _titleTextView;
        private ProgressBar _progressBar;
        private LinearLayout _contentLinear;
        private LinearLayout _labelRowLinear;
        private TextView _positionLabelTextView;
        private TextView _usernameLabelTextView;
        private TextView _rankLabelTextView;
        private LinearLayout _currentUserRowLinear;
        private TextView _currentUserPositionTextView;
        private TextView _currentUserUsernameTextView;
        private TextView _currentUserFitsTextView;
        private TextView _currentUserRankTextView;
        private ListView _listView;
        private TextView _messageTextView;
        private Button _moreButton;

        /// <summary>
        /// The request client and local storage manager are created in OnCreate. Storage supplies
        /// the token, the user profile and the count of unsynced activities.
        /// </summary>
        private LanneTra.BLL.Requests.IApiRequests _request;
        private LocalStorageManager _localStorageManager;

        /// <summary>
        /// These ranking lists are loaded once in LoadView and reused on every tab switch.
        /// </summary>
        List<CommunityUserDTO> _communityUsers;
        List<CommunityUserDTO> _communityMonthUsers;
        List<BusinessUserDTO> _businessUsers;

        //Buttons
        private Button _generalButton;
        private Button _businessButton;
        private Button _alwaysButton;
        private Button _monthButton;

        /// <summary>
        /// Each resource lookup in this class pairs this manager with _cultureInfo.
        /// </summary>
        System.Resources.ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        UserDTO _user;
        /// <summary>
        /// _business is true exactly while the business tab is selected. The sub buttons read it to
        /// choose between the business views and the community views.
        /// </summary>
        bool _business;
        string _currentMonthName;
        /// <summary>
        /// _screenState is 0 for the general tab and 1 for the business tab. _subScreenState is 0
        /// for the first sub button and 1 for the second. The default of 0 for both matches the
        /// first view shown.
        /// </summary>
        int _screenState;
        int _subScreenState;
    }
}
