/*
 * Shows a business membership screen. After fetching the user profile, it either offers a form to
 * join a business by code or shows the business name and team, with a popup for picking a team.
 * OnCreate binds the views, sets localized texts and fonts, hides both layouts and shows a
 * progress dialog. LoadOnlineProfileAsync then decides which layout to reveal. Joining and team
 * selection go through RequestsSingleton. LoadBusiness serves both the initial load and the join
 * path, filling the business rows from _user and the fetched _teams list, and the number picker's
 * Value indexes directly into _teams.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using LanneTra.Resources.Strings;
using Newtonsoft.Json;
using System.Linq;
using System.Threading.Tasks;
using AndroidInstance = Android.App.Application;
using LanneTra.Droid.Services;
using DrariZo.Models.DTO;
using System;
using Android.Support.V7.App;
using Android.Views;
using Android.Content;
using System.Collections.Generic;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Portrait-only activity; on newer platforms its layout is drawn under a transparent status
    /// bar, which the toolbar sizing in InitializeViewComponents offsets.
    /// </summary>
    [Activity(Label = "BusinessAccountActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BusinessAccountActivity : AppCompatActivity
    {
        Toolbar _toolbar;
        ProgressDialog _progressDialog;
        System.Resources.ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;
        /// <summary>
        /// Profile returned by the server. Its BusinessName decides which layout is shown, and it
        /// is fetched again after a successful join.
        /// </summary>
        UserDTO _user;
        /// <summary>
        /// Teams of the user's business, in the order the picker shows them. A picker index selects
        /// an entry, so the list must not change between opening the popup and validating it.
        /// </summary>
        List<BusinessTeamDTO> _teams;

        /// <summary>
        /// Team chooser overlay. It is switched between Visible and Invisible, never Gone, so it
        /// keeps its layout space.
        /// </summary>
        LinearLayout _popup;
        TextView _titleTextView;
        NumberPicker _teamNumberPicker;
        Button _laterButton;
        Button _validateButton;

        /// <summary>
        /// At most one of these two layouts becomes visible once the profile has loaded. Both stay
        /// Gone until then, and both stay Gone if loading fails.
        /// </summary>
        LinearLayout _noBusinessLinearLayout;
        LinearLayout _businessLinearLayout;

        TextView _businessTitleTextView;
        TextView _businessValueTextView;
        TextView _businessTeamTitleTextView;
        TextView _businessTeamValueTextView;

        Button _changeTeamButton;
        TextView _atWorkTitleTextView;
        TextView _atWorkTextView;
        EditText _businessCodeEditText;
        TextView _joinButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Above API level 19 the window lays out under a transparent status bar. Lower levels
            // apply a custom theme instead.
            if ((int)global::Android.OS.Build.VERSION.SdkInt > 19)
            {
                //Make Translucent status bar
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LayoutStable | (StatusBarVisibility)SystemUiFlags.LayoutFullscreen;
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
                SetTheme(Resource.Style.CustomTheme);

            SetContentView(Resource.Layout.ActivityBusinessAccount);

            // The resource manager and culture must be set before InitializeViewComponents, which
            // reads localized strings through them.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Views must be bound first, because the font and picker styling below dereference
            // these fields directly.
            InitializeViewComponents();
            SetTexts();
            InitializeFontTypeface();

            //Hide popup
            UpdateNumberPickerStyle(_teamNumberPicker);
            // Both layouts stay hidden until the profile request tells which one applies.
            _noBusinessLinearLayout.Visibility = ViewStates.Gone;
            _businessLinearLayout.Visibility = ViewStates.Gone;
            _popup.Visibility = ViewStates.Invisible;

            // LoadOnlineProfileAsync dismisses this dialog on both its success path and its
            // failure path.
            _progressDialog = new ProgressDialog(this, Resource.Style.DarkBlueStyle);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            // Not awaited, so OnCreate returns while the request runs. The method catches its own
            // exceptions and shows an error dialog for them.
            LoadOnlineProfileAsync();

        }

        /// <summary>
        /// Fetches the profile. If it has no business name, the join form is revealed; otherwise
        /// LoadBusiness fills the business rows and they are revealed. Any failure, including one
        /// rethrown by LoadBusiness, shows an error dialog whose OK button leaves the screen
        /// through OnBackPressed.
        /// </summary>
        private async Task LoadOnlineProfileAsync()
        {
            try
            {
                _user = await RequestsSingleton.Instance.GetUserAsync(this);

                // A null or empty BusinessName selects the join form.
                if (string.IsNullOrEmpty(_user.BusinessName))
                    _noBusinessLinearLayout.Visibility = ViewStates.Visible;

                else
                {
                    // Awaited before revealing the layout, so the team rows are already filled or
                    // hidden when it appears.
                    await LoadBusiness();

                    _businessLinearLayout.Visibility = ViewStates.Visible;
                }

                _progressDialog.Dismiss();
            }
            catch (Exception)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-errorHasOccured", _cultureInfo)).SetTitle(_resourceManager.GetString("app-error", _cultureInfo)).SetPositiveButton("Ok", (a, b) =>
                {
                    OnBackPressed();
                });

                AlertDialog dialog = builder.Create();
                _progressDialog.Dismiss();
                dialog.Show();
            }
        }

        /// <summary>
        /// Fills the business rows from _user and loads _teams. It is used by the initial load and
        /// after a successful join, and it expects _user to be set. Exceptions propagate to the
        /// caller, whose catch block shows the dialog.
        /// </summary>
        private async Task LoadBusiness()
        {
            // The business name comes from the profile, not from the teams request.
            _businessValueTextView.Text = _user.BusinessName;

            try
            {
                _teams = await RequestsSingleton.Instance.GetBusinessTeamsAsync(this);

                // A null or empty team list hides the team row and the change button, so
                // _changeTeamButton_Click cannot run with a null or empty _teams.
                if (_teams == null || _teams.Count == 0)
                {
                    _businessTeamTitleTextView.Visibility = ViewStates.Invisible;
                    _businessTeamValueTextView.Visibility = ViewStates.Invisible;
                    _changeTeamButton.Visibility = ViewStates.Invisible;

                    return;
                }

                // Without a team name, the value shows "-" and the button reads choose-team. With
                // one, the button keeps the change-team text set in InitializeViewComponents.
                if (string.IsNullOrEmpty(_user.BusinessTeamName))
                {
                    _businessTeamValueTextView.Text = "-";
                    _changeTeamButton.Text = _resourceManager.GetString("app-work-chooseTeam", _cultureInfo);
                }
                else
                    _businessTeamValueTextView.Text = _user.BusinessTeamName;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends a non-empty business code for validation; an empty field only shows a caution
        /// dialog. Text made only of whitespace counts as non-empty and is sent.
        /// </summary>
        private async void _joinButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_businessCodeEditText.Text))
            {
                // CheckAndValidateBusinessCode dismisses this dialog on both of its paths.
                _progressDialog.Show();
                CheckAndValidateBusinessCode();
            }
            else
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage(_resourceManager.GetString("app-work-businessCodeEmpty", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetPositiveButton("Ok", (a, b) => { });
                AlertDialog dialog = builder.Create();
                dialog.Show();
            }
        }

        /// <summary>
        /// Registers the code, then fetches the profile again so _user carries the new business
        /// fields. It stores that profile locally and fills the business rows before swapping the
        /// layouts. On any failure the exception's own message is shown, and the join form stays
        /// visible for another attempt.
        /// </summary>
        private async Task CheckAndValidateBusinessCode()
        {
            try
            {
                await RequestsSingleton.Instance.SetBusinessAsync(this, _businessCodeEditText.Text);
                // The profile is fetched again because LoadBusiness reads the business name and
                // team from _user.
                _user = await RequestsSingleton.Instance.GetUserAsync(this);

                //Update User
                new LocalStorageManager().SaveProfile(this, _user);
                // If this throws, the catch below shows the error and the join form stays visible,
                // although the new profile has already been saved.
                await LoadBusiness();

                _noBusinessLinearLayout.Visibility = ViewStates.Gone;
                _businessLinearLayout.Visibility = ViewStates.Visible;

                _progressDialog.Dismiss();
            }
            catch (Exception exception)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage(exception.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetPositiveButton("Ok", (a, b) =>
                {
                });

                AlertDialog dialog = builder.Create();
                _progressDialog.Dismiss();
                dialog.Show();
            }
        }

        /// <summary>
        /// Fills the picker with one entry per team, where index i shows _teams[i].Name. For three
        /// teams the range is 0 to 2.
        /// </summary>
        private void _changeTeamButton_Click(object sender, EventArgs e)
        {
            _teamNumberPicker.MaxValue = _teams.Count - 1;
            _teamNumberPicker.MinValue = 0;
            // The names array has Count entries, matching the range 0 to Count-1, so every index
            // has a label.
            _teamNumberPicker.SetDisplayedValues(_teams.Select(t => t.Name).ToArray());
            // Disabled while the popup is open, so it cannot be opened twice. The later and
            // validate handlers enable it again.
            _changeTeamButton.Enabled = false;
            _popup.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Sends the team at the picker's current index to the server as its JSON-serialized DTO.
        /// It then updates the team label and button text and closes the popup. On failure the
        /// popup stays open behind an error dialog whose OK button closes it and enables the button
        /// again.
        /// </summary>
        private async void _validateButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Envoyer l'équipe choisie vers le serveur
                await RequestsSingleton.Instance.SetTeamAsync(this, JsonConvert.SerializeObject(_teams[_teamNumberPicker.Value]));

                // After a first choice the button no longer reads choose-team, even if
                // LoadBusiness set that text.
                _changeTeamButton.Text = _resourceManager.GetString("app-work-changeTeam", _cultureInfo);
                _businessTeamValueTextView.Text = _teams[_teamNumberPicker.Value].Name;

                _popup.Visibility = ViewStates.Invisible;
                _changeTeamButton.Enabled = true;

            }
            catch (Exception exception)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage(exception.Message).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetPositiveButton("Ok", (a, args) =>
                {
                    // The error dialog's OK button performs the same close as the later button.
                    _popup.Visibility = ViewStates.Invisible;
                    _changeTeamButton.Enabled = true;
                });
                AlertDialog dialog = builder.Create();
                dialog.Show();
            }
        }

        /// <summary>
        /// Closes the popup without sending anything, so the team shown before is kept.
        /// </summary>
        private void _laterButton_Click(object sender, EventArgs e)
        {
            _changeTeamButton.Enabled = true;
            _popup.Visibility = ViewStates.Invisible;
        }

        void SetTexts()
        {
        }

        /// <summary>
        /// Uses the light face for titles, captions and buttons, and the regular face for the
        /// business and team values.
        /// </summary>
        void InitializeFontTypeface()
        {
            Typeface fontLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface fontRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            _titleTextView.Typeface = fontLight;
            _laterButton.Typeface = fontLight;
            _validateButton.Typeface = fontLight;

            _businessTitleTextView.Typeface = fontLight;
            _businessValueTextView.Typeface = fontRegular;
            _businessTeamTitleTextView.Typeface = fontLight;
            _businessTeamValueTextView.Typeface = fontRegular;
            _changeTeamButton.Typeface = fontLight;

            _atWorkTitleTextView.Typeface = fontLight;
            _atWorkTextView.Typeface = fontLight;
            _joinButton.Typeface = fontLight;
        }

        /// <summary>
        /// Binds every view, attaches the click handlers, sizes the toolbar for the status bar and
        /// sets all localized texts.
        /// </summary>
        void InitializeViewComponents()
        {
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_businessAccount);

            _noBusinessLinearLayout = FindViewById<LinearLayout>(Resource.Id.activityBusinessAccount_noBusinessLinearLayout);
            _businessLinearLayout = FindViewById<LinearLayout>(Resource.Id.activityBusinessAccount_BusinessLinearLayout);

            _businessTitleTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_businessTitleTextView);
            _businessValueTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_businessValueTextView);
            _businessTeamTitleTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_businessTeamTitleTextView);
            _businessTeamValueTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_businessTeamValueTextView);
            _changeTeamButton = FindViewById<Button>(Resource.Id.activityBusinessAccount_changeTeamButton);
            _changeTeamButton.Click += _changeTeamButton_Click;

            _atWorkTitleTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_atWorkTextView);
            _atWorkTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_atWorkCaptionTextView);
            _businessCodeEditText = FindViewById<EditText>(Resource.Id.activityBusinessAccount_businessCodeEditText);
            _joinButton = FindViewById<Button>(Resource.Id.activityBusinessAccount_joinButton);
            _joinButton.Click += _joinButton_Click;

            _popup = FindViewById<LinearLayout>(Resource.Id.activityBusinessAccount_popUp);
            _titleTextView = FindViewById<TextView>(Resource.Id.activityBusinessAccount_popUpTitleTextView);
            _teamNumberPicker = FindViewById<NumberPicker>(Resource.Id.activityBusinessAccount_popUpTeamNumberPicker);
            _laterButton = FindViewById<Button>(Resource.Id.activityBusinessAccount_popUpLaterButton);
            _validateButton = FindViewById<Button>(Resource.Id.activityBusinessAccount_popUpValidateButton);

            _laterButton.Click += _laterButton_Click;
            _validateButton.Click += _validateButton_Click;

            //Add padding to resize content to the new heigh of the action bar
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            //Resize inner height of the actionbar
            ViewGroup.LayoutParams actionbarParams = _toolbar.LayoutParameters;
            // The height grows by the same amount as the top padding, so the toolbar's content
            // area keeps its size. For a 24 px status bar and a 56 px toolbar, the toolbar becomes
            // 80 px tall with 24 px of extra top padding.
            actionbarParams.Height += statusBarHeight;
            _toolbar.LayoutParameters = actionbarParams;

            // An empty title leaves only the navigation icon visible in the action bar.
            _toolbar.Title = "";
            SetSupportActionBar(_toolbar);

            _toolbar.SetNavigationIcon(Resource.Drawable.BackIconWhite);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            _atWorkTitleTextView.Text = _resourceManager.GetString("app-work-AtWorkTitle", _cultureInfo);
            _atWorkTextView.Text = _resourceManager.GetString("app-work-AtWorkText", _cultureInfo);
            _businessCodeEditText.Hint = _resourceManager.GetString("app-work-businessCode", _cultureInfo);
            _joinButton.Text = _resourceManager.GetString("app-work-JoinButton", _cultureInfo);

            _businessTitleTextView.Text = _resourceManager.GetString("app-work-BusinessName", _cultureInfo);
            _businessTeamTitleTextView.Text = _resourceManager.GetString("app-work-BusinessTeam", _cultureInfo);
            _changeTeamButton.Text = _resourceManager.GetString("app-work-changeTeam", _cultureInfo);

            _titleTextView.Text = _resourceManager.GetString("app-work-chooseTeam", _cultureInfo);
            _laterButton.Text = _resourceManager.GetString("app-subscription-later", _cultureInfo);
            _validateButton.Text = _resourceManager.GetString("app-validate", _cultureInfo);
        }

        void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Looks up the platform dimension named status_bar_height. It returns 0 when the
        /// identifier is not found, which leaves the toolbar padding and height unchanged.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
                result = Resources.GetDimensionPixelSize(resourceId);
            return result;
        }


        /// <summary>
        /// Sets the font style of the number picker to use current apps font.
        /// https://stackoverflow.com/questions/34338362/changing-numberpicker-font-style-and-size
        /// </summary>
        /// <param name="picker"></param>
        private void UpdateNumberPickerStyle(NumberPicker picker)
        {
            if (picker == null)
                return;

            // Uses reflection on the picker's private fields mSelectionDivider and
            // mSelectorWheelPaint. An exception from a missing field or a failed cast is caught
            // for each child separately, so that child keeps the platform style.
            int childCount = picker.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                try
                {
                    Java.Lang.Reflect.Field selectorWheelPaintField = picker.Class.GetDeclaredField("mSelectionDivider");
                    selectorWheelPaintField.Accessible = true;
                    // An alpha of 0 makes the selection divider fully transparent, which hides it.
                    ColorDrawable colorDrawable = new ColorDrawable(new Color(255, 255, 255, 0));
                    selectorWheelPaintField.Set(picker, colorDrawable);

                    var child = picker.GetChildAt(i);

                    // Only the EditText child, which shows the selected value, gets text styling.
                    // The wheel paint draws the values rolling around it, so both get the same
                    // size, color and font.
                    if (child is EditText)
                    {
                        Java.Lang.Reflect.Field selectorWheelPaintField2 = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        selectorWheelPaintField2.Accessible = true;

                        Color color = new Color(111, 113, 121);
                        Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

                        Paint paint = (Paint)selectorWheelPaintField2.Get(picker);
                        // Converts 20 scaled pixels into pixels; with a ScaledDensity of 2 this
                        // gives 40.
                        float size = 20 * Resources.DisplayMetrics.ScaledDensity;
                        paint.TextSize = size;
                        paint.SetTypeface(typeface);
                        paint.Color = color;

                        EditText editText = (EditText)child;
                        // The EditText receives the already scaled value in pixels, so the 60
                        // from above is drawn as 60 px, like the wheel.
                        editText.SetTextSize(Android.Util.ComplexUnitType.Px, size);
                        editText.SetTextColor(color);
                        editText.Typeface = typeface;
                    }

                }
                catch (Exception)
                {
                }
            }
        }
    }
}
