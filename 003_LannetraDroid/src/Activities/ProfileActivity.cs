/*
 * Shows the signed-in user's stored profile and lets the user edit it in a full-screen popup, then
 * sends the changes to the API and keeps the server's reply. OnCreate loads the culture, storage,
 * request objects and the locally saved UserDTO, and UpdateProfileViews then fills the summary
 * views from that DTO. The options menu opens LoadEditProfilePopUp, which binds new edit controls
 * each time it runs. The gender icons write straight into _userProfile. The picture button checks
 * permissions, shows a camera/gallery chooser and stores compressed JPEG bytes.
 * validateButton_Click copies the controls into the DTO, sends it, saves the reply and redraws the
 * summary.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using System.Threading;
using System.Globalization;
using LanneTra.BLL.Requests;
using Android.Support.V4.Content;
using Android;
using Android.Provider;
using Android.Content.PM;
using System;
using Plugin.Media;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Android.Content.Res;
using System.Resources;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Android.Net;
using Android.Util;
using System.Net.Http;
using System.IO;
using Java.Lang.Reflect;
using Square.Picasso;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Portrait-only screen. It holds one UserDTO read from local storage, and both the summary
    /// views and the edit popup read that object and write to it.
    /// </summary>
    [Activity(Label = "ProfileActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProfileActivity : AppCompatActivity
    {
        #region Properties

        // ToolBar and top components
        Toolbar _toolbar;
        /// <summary>
        /// Summary views in the main layout, found once in InitializeViewComponents;
        /// _userProfileEditImageView is instead looked up inside the popup each time it is
        /// inflated.
        /// </summary>
        ImageView _userProfileSummaryImageView;
        ImageView _genderImageView;
        ImageView _userProfileEditImageView;

        // Text components
        TextView _nameTextView;
        TextView _usernameTextView;
        TextView _ageTextView;

        TextView _weightTitleTextView;
        TextView _weightValueTextView;
        TextView _heightTitleTextView;
        TextView _heightValueTextView;

        // Edit Components
        PopupWindow _popupWindow;
        /// <summary>
        /// Anchor view passed to PopupWindow.ShowAtLocation; the popup needs a view attached to
        /// this window to be shown.
        /// </summary>
        RelativeLayout _relative;
        /// <summary>
        /// Obtained in OnCreate and used to inflate a new edit popup layout on every
        /// LoadEditProfilePopUp call.
        /// </summary>
        LayoutInflater _inflater;

        // Style and language
        ResourceManager _resourceManager;
        /// <summary>
        /// Culture passed to every two-argument ResourceManager.GetString call, so all those
        /// strings follow CultureInfoManager's choice rather than the thread's raw culture.
        /// </summary>
        CultureInfo _cultureInfo;

        // Internal storage and request
        LocalStorageManager _localStorageManager;
        IApiRequests _requests;
        /// <summary>
        /// Can be null when nothing is stored; UpdateProfileViews and OnOptionsItemSelected check
        /// for that, but the edit handlers assume a popup, and so a profile, exists.
        /// </summary>
        UserDTO _userProfile;

        // NetworkConnection
        NetworkConnectionManager _networkConnectionManager;

        #endregion

        #region EditProfile Components

        /// <summary>
        /// Reassigned on every popup inflation, so they always point at the controls of the popup
        /// that is open now.
        /// </summary>
        EditText _lastNameEditText;
        EditText _firstNameEditText;
        EditText _usernameEditText;

        DatePicker _birthDatePicker;
        NumberPicker _heightNumberPicker;
        NumberPicker _weightNumberPicker;

        ImageView _maleImageView;
        ImageView _femaleImageView;

        #endregion

        #region Picture data flow

        /// <summary>
        /// Set by ManagePicture and cleared only after a successful save; it decides whether
        /// validateButton_Click copies _profilePictureBytes into the DTO.
        /// </summary>
        private bool _pictureChanged = false;
        /// <summary>
        /// JPEG-encoded 500x500 thumbnail waiting to be uploaded, or null when no picture is
        /// pending.
        /// </summary>
        private byte[] _profilePictureBytes;

        #endregion

        #region Functions

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // On API levels above 19 the content is laid out under a transparent status bar;
            // InitializeViewComponents then pads the toolbar by the status bar height so its items
            // stay below the bar.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);

                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                // Older levels only get the app theme and keep the system status bar.
                SetTheme(LanneTra.Droid.Resource.Style.AppTheme);
            }

            base.OnCreate(savedInstanceState);
            CrashlyticsKit.Crashlytics.Instance.Log("OnCreateProfileActivity");

            SetContentView(LanneTra.Droid.Resource.Layout.Profile);

            //Language
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's culture; DetermineCulture then maps it to the culture used
            // for all localized strings.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            //Network
            _networkConnectionManager = new NetworkConnectionManager(this);

            //Internal Storage management
            _localStorageManager = new LocalStorageManager();
            // _requests and _localStorageManager must exist before the popup or validate handler
            // runs, because both read the token and profile through them.
            _requests = new JsonApiRequests();

            //Find user profile in internal memory
            _userProfile = _localStorageManager.ReadUserProfile(this);

            // The calls below must run in this order: the view fields and
            // _resourceManager/_cultureInfo have to be set before SetTexts, the typeface setup and
            // UpdateProfileViews use them.
            _inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);

            InitializeViewComponents();
            SetTexts();
            InitializeFontTypeface();
            // Returns a Task that is not awaited; the method contains no await, so it finishes
            // synchronously before OnCreate returns.
            UpdateProfileViews();
        }

        private void InitializeFontTypeface()
        {
            // Bold for titles and the name, light for values; the same asset paths are used again
            // in the popup.
            Typeface typefaceBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface typefaceLight = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            _nameTextView.Typeface = typefaceBold;
            _usernameTextView.Typeface = typefaceLight;
            _ageTextView.Typeface = typefaceLight;
            _weightTitleTextView.Typeface = typefaceBold;
            _weightValueTextView.Typeface = typefaceLight;
            _heightTitleTextView.Typeface = typefaceBold;
            _heightValueTextView.Typeface = typefaceLight;
        }

        /// <summary>
        /// Set texts
        /// </summary>
        private void SetTexts()
        {
            // Only the static titles are set here; the value texts come from UpdateProfileViews.
            _weightTitleTextView.Text = _resourceManager.GetString("app-profile-weight", _cultureInfo);
            _heightTitleTextView.Text = _resourceManager.GetString("app-profile-height", _cultureInfo);
        }

        /// <summary>
        /// Find components and set up the toolbar
        /// </summary>
        private void InitializeViewComponents()
        {
            #region Initialize components

            // Every FindViewById here must match an id in the Profile layout, or the field stays
            // null and later calls on it throw.
            _relative = FindViewById<RelativeLayout>(LanneTra.Droid.Resource.Id.profileContentRelativeLayout);

            _toolbar = FindViewById<Toolbar>(LanneTra.Droid.Resource.Id.titleBarToolbar);

            _userProfileSummaryImageView = FindViewById<ImageView>(LanneTra.Droid.Resource.Id.userProfileSummaryImageView);
            _genderImageView = FindViewById<ImageView>(LanneTra.Droid.Resource.Id.genderImageView);

            _nameTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.nameTextView);
            _usernameTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.usernameTextView);
            _ageTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.ageTextView);

            _weightTitleTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.weightTextView);
            _weightValueTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.weightValueTextView);
            _heightTitleTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.heightTextView);
            _heightValueTextView = FindViewById<TextView>(LanneTra.Droid.Resource.Id.heightValueTextView);

            // Get status bar height for margins
            int statusBarHeight = GetStatusBarHeight();

            // Because the window is laid out under the status bar, the toolbar grows by the bar's
            // height and pushes its content down by the same amount. Example: a 56 px toolbar and
            // a 24 px bar give an 80 px toolbar with 24 px extra top padding.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            ViewGroup.LayoutParams tempParams = _toolbar.LayoutParameters;
            // Height is added in place to the existing LayoutParameters and then assigned back so
            // the toolbar re-lays itself out.
            tempParams.Height += statusBarHeight;
            _toolbar.LayoutParameters = tempParams;

            #endregion
            // The title must be set before SetSupportActionBar, since the action bar takes the
            // toolbar's title at that point.
            _toolbar.Title = _resourceManager.GetString("app-profile-title", _cultureInfo);
            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(LanneTra.Droid.Resource.Drawable.ic_backarrow_white);
            // The navigation (back arrow) click opens HomeActivity instead of calling the default
            // back behaviour.
            _toolbar.NavigationClick += _toolbar_NavigationClick;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The edit item is always shown as an action with a localized label;
            // OnOptionsItemSelected does not check its id.
            menu.Add(0, LanneTra.Droid.Resource.Id.edit, 0, _resourceManager.GetString("app-edit", _cultureInfo)).SetShowAsAction(ShowAsAction.Always);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Any selected menu item, not only the edit item, opens the edit popup when a profile
            // is loaded.
            if (_userProfile != null)
            {
                LoadEditProfilePopUp();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Load edit profile pop up window
        /// </summary>
        private void LoadEditProfilePopUp()
        {
            // A new layout is inflated on each call, so every opening starts from the values in
            // _userProfile rather than from the last popup's leftover edits.
            View view = _inflater.Inflate(LanneTra.Droid.Resource.Layout.popup_editProfile, null);

            // fill the pop up window width
            _popupWindow = new PopupWindow(view, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // Elevation exists on PopupWindow only from API 21.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _popupWindow.Elevation = (float)5.0;
            }

            TextView birthTextView = view.FindViewById<TextView>(LanneTra.Droid.Resource.Id.birthTextView);
            TextView heightTextView = view.FindViewById<TextView>(LanneTra.Droid.Resource.Id.heightTextView);
            TextView weightTextView = view.FindViewById<TextView>(LanneTra.Droid.Resource.Id.weightTextView);

            // This id matches the summary image id but is looked up inside the popup view, so it
            // finds the popup's own preview image.
            _userProfileEditImageView = view.FindViewById<ImageView>(LanneTra.Droid.Resource.Id.userProfileSummaryImageView);

            _maleImageView = view.FindViewById<ImageView>(LanneTra.Droid.Resource.Id.genderMaleImageView);
            _femaleImageView = view.FindViewById<ImageView>(LanneTra.Droid.Resource.Id.genderFemaleImageView);

            ImageView closeImageView = view.FindViewById<ImageView>(LanneTra.Droid.Resource.Id.closeImageView);
            Button editPictureButton = view.FindViewById<Button>(LanneTra.Droid.Resource.Id.pictureButton);

            _lastNameEditText = view.FindViewById<EditText>(LanneTra.Droid.Resource.Id.lastNameEditText);
            _firstNameEditText = view.FindViewById<EditText>(LanneTra.Droid.Resource.Id.firstNameEditText);
            _usernameEditText = view.FindViewById<EditText>(LanneTra.Droid.Resource.Id.usernameEditText);

            _birthDatePicker = view.FindViewById<DatePicker>(LanneTra.Droid.Resource.Id.birthDatePicker);
            _heightNumberPicker = view.FindViewById<NumberPicker>(LanneTra.Droid.Resource.Id.heightNumberPicker);
            _weightNumberPicker = view.FindViewById<NumberPicker>(LanneTra.Droid.Resource.Id.weightNumberPicker);

            // The date spinners and both number pickers get the same 28 sp white text and
            // transparent dividers.
            ColorizeDatePicker(_birthDatePicker);
            UpdateNumberPickerStyle(_heightNumberPicker, 28);
            UpdateNumberPickerStyle(_weightNumberPicker, 28);

            Button validateButton = view.FindViewById<Button>(LanneTra.Droid.Resource.Id.validateButton);

            _lastNameEditText.Hint = _resourceManager.GetString("app-profile-lastName", _cultureInfo);
            _firstNameEditText.Hint = _resourceManager.GetString("app-profile-firstName", _cultureInfo);

            editPictureButton.Text = _resourceManager.GetString("app-profile-editProfilePicture", _cultureInfo);
            birthTextView.Text = _resourceManager.GetString("app-profile-birth", _cultureInfo);
            heightTextView.Text = _resourceManager.GetString("app-profile-height", _cultureInfo);
            weightTextView.Text = _resourceManager.GetString("app-profile-weight", _cultureInfo);
            validateButton.Text = _resourceManager.GetString("app-validate", _cultureInfo);

            // The birth date range runs from 100 years before today up to today.
            DateTime minDate = DateTime.Today.AddYears(-100);
            DateTime maxDate = DateTime.Today;

            // The Java.Util.Date constructor counts years from 1900 and months from zero, so a
            // Year Y and Month M become Y - 1900 and M - 1; .Time then gives the epoch
            // milliseconds DatePicker expects.
            _birthDatePicker.MinDate = new Java.Util.Date(minDate.Year - 1900, minDate.Month - 1, minDate.Day).Time;
            _birthDatePicker.MaxDate = new Java.Util.Date(maxDate.Year - 1900, maxDate.Month - 1, maxDate.Day).Time;

            // Height is picked in whole centimetres from 60 to 220, and weight in whole kilograms
            // from 25 to 200.
            _heightNumberPicker.MaxValue = 220;
            _heightNumberPicker.MinValue = 60;

            _weightNumberPicker.MaxValue = 200;
            _weightNumberPicker.MinValue = 25;

            Typeface typefaceBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            birthTextView.Typeface = typeface;
            heightTextView.Typeface = typeface;
            weightTextView.Typeface = typeface;

            // Handlers are attached to the new views inflated for this popup, so earlier popups'
            // handlers do not stay on the current controls.
            closeImageView.Click += closeImageView_Click;
            editPictureButton.Click += editPictureButton_Click;
            validateButton.Click += validateButton_Click;

            _maleImageView.Click += maleImageView_Click;
            _femaleImageView.Click += femaleImageView_Click;

            // Auto fill with profile values
            if (_userProfile.FirstName != null)
            {
                // A null field keeps the hint shown; an empty string is copied as is.
                _firstNameEditText.Text = _userProfile.FirstName;
            }

            if (_userProfile.LastName != null)
            {
                _lastNameEditText.Text = _userProfile.LastName;
            }

            if (_userProfile.PublicUsername != null)
            {
                _usernameEditText.Text = _userProfile.PublicUsername;
            }

            // DatePicker months are zero-based, so the DTO's 1–12 month is reduced by one;
            // UpdateDate also has to fall within MinDate/MaxDate set above.
            _birthDatePicker.UpdateDate(_userProfile.Birthday.Year, _userProfile.Birthday.Month - 1, _userProfile.Birthday.Day);

            // The unselected gender icon is dimmed to half alpha; any value other than Male is
            // shown as female.
            if (_userProfile.Gender == Gender.Male)
            {
                _femaleImageView.Alpha = (float)0.5;
            }
            else
            {
                _maleImageView.Alpha = (float)0.5;
            }

            // A stored 0 means no value, so the picker starts at 170 cm or 70 kg instead.
            if (_userProfile.Height != 0)
            {
                _heightNumberPicker.Value = _userProfile.Height;
            }
            else
            {
                _heightNumberPicker.Value = 170;
            }

            if (_userProfile.Weight != 0)
            {
                _weightNumberPicker.Value = _userProfile.Weight;
            }
            else
            {
                _weightNumberPicker.Value = 70;
            }

            // Get profile pict form Internal memory
            if (!String.IsNullOrEmpty(_userProfile.ProfilePictureUri))
            {
                try
                {
                    // The picture is read from the fixed local path given by the storage manager,
                    // not from ProfilePictureUri; the URI is only checked for being non-empty.
                    Java.IO.File file = new Java.IO.File(_localStorageManager.GetPathToProfilePicture(this));
                    Square.Picasso.Picasso.With(this).Load(file).Fit().CenterCrop().Into(_userProfileEditImageView);
                    // The file's cache entry is invalidated after the load so that a later load of
                    // the same path reads the file from disk again.
                    Square.Picasso.Picasso.With(this).Invalidate(file);
                    file.Dispose();
                }
                catch
                {
                    // Any failure while building or loading the file falls back to the default
                    // avatar.
                    Square.Picasso.Picasso.With(this).Load(LanneTra.Droid.Resource.Drawable.default_avatar).Into(_userProfileEditImageView);
                }
            }

            // The popup must be showing before its window layout params can be read and changed
            // below.
            _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

            // dim background
            IWindowManager windowManager = GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            try
            {
                // When the popup wraps the content in a container, that parent holds the
                // WindowManager layout params; if the cast fails, the catch uses the content view
                // itself.
                View container = (View)_popupWindow.ContentView.Parent;
                WindowManagerLayoutParams layoutParams = (WindowManagerLayoutParams)container.LayoutParameters;
                // The assignment replaces the window's flags with DimBehind alone, and DimAmount
                // 0.65 darkens the activity behind the popup.
                layoutParams.Flags = WindowManagerFlags.DimBehind;
                layoutParams.DimAmount = (float)0.65;
                windowManager.UpdateViewLayout(container, layoutParams);
            }
            catch (System.Exception)
            {
                WindowManagerLayoutParams layoutParams = (WindowManagerLayoutParams)view.LayoutParameters;
                layoutParams.Flags = WindowManagerFlags.DimBehind;
                layoutParams.DimAmount = (float)0.65;
                windowManager.UpdateViewLayout(view, layoutParams);
            }
        }

        /// <summary>
        /// Gender changes are written straight into _userProfile, before validation, and are not
        /// rolled back when the popup is closed.
        /// </summary>
        private void femaleImageView_Click(object sender, System.EventArgs e)
        {
            _maleImageView.Alpha = (float)0.5;
            _femaleImageView.Alpha = (float)1;

            _userProfile.Gender = Gender.Female;
        }

        private void maleImageView_Click(object sender, System.EventArgs e)
        {
            _maleImageView.Alpha = (float)1;
            _femaleImageView.Alpha = (float)0.5;

            _userProfile.Gender = Gender.Male;
        }

        /// <summary>
        /// Does nothing when no connection is available. Otherwise it fills the DTO from the
        /// controls, sends it with the stored token, and on success saves and shows the server's
        /// returned profile.
        /// </summary>
        private async void validateButton_Click(object sender, System.EventArgs e)
        {
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    // These assignments change the shared _userProfile in place; if the request
                    // later fails, the in-memory object keeps the edits while local storage still
                    // has the old profile.
                    _userProfile.FirstName = _firstNameEditText.Text;
                    _userProfile.LastName = _lastNameEditText.Text;
                    _userProfile.Birthday = _birthDatePicker.DateTime;
                    _userProfile.Weight = _weightNumberPicker.Value;
                    _userProfile.Height = _heightNumberPicker.Value;
                    _userProfile.PublicUsername = _usernameEditText.Text;

                    // Picture bytes are sent only when a picture was chosen since the last
                    // successful save; the local buffer is cleared only after a successful save.
                    if (_pictureChanged)
                    {
                        _userProfile.ProfilePictureBytes = _profilePictureBytes;
                    }

                    // update informations with given new informations
                    UserDTO userDTO = await _requests.EditUserProfileAsync(_userProfile, _localStorageManager.ReadToken(this));

                    // store personnal datas in the device memory
                    _localStorageManager.SaveProfile(this, userDTO);
                    // The server's reply, not the edited object, becomes the current profile and
                    // the stored copy.
                    _userProfile = userDTO;

                    // The popup is dismissed only after the save and before the summary redraw, so
                    // on failure it stays open with the user's edits.
                    _popupWindow.Dismiss();
                    UpdateProfileViews();

                    // The flag is reset only on success; if the request throws, the alert is shown
                    // and _pictureChanged stays true. _profilePictureBytes still holds the bytes
                    // for the next attempt.
                    _pictureChanged = false;
                    _profilePictureBytes = null;
                }
                catch (System.Exception)
                {
                    // Any exception from the request or the save ends up here with one generic
                    // update-error message.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, LanneTra.Droid.Resource.Style.AlertDialogNewStyle);
                    alert.SetMessage(_resourceManager.GetString("app-profile-errorUpdating", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetNeutralButton("ok", (a, b) => { });
                    alert.Create().Show();
                }
            }

        }

        /// <summary>
        /// Closing only dismisses the popup; text, date and number changes are dropped, while
        /// gender choices already made remain in _userProfile.
        /// </summary>
        private void closeImageView_Click(object sender, System.EventArgs e)
        {
            _popupWindow.Dismiss();
        }

        /// <summary>
        /// Back navigate on click
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            // Starts HomeActivity as a new activity; this activity is not finished.
            Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Update all profile views when picture, name..
        /// </summary>
        private async Task UpdateProfileViews()
        {
            // Fields are only overwritten when they hold values, so with an empty first name or a
            // zero height or weight, the layout's own text stays.
            if (_userProfile != null)
            {
                if (_userProfile.FirstName != null && _userProfile.FirstName != String.Empty)
                {
                    _nameTextView.Text = _userProfile.FirstName + " " + _userProfile.LastName;
                }

                // The username is always shown in parentheses, with empty parentheses for a null
                // username.
                _usernameTextView.Text = "( " + _userProfile.PublicUsername + " )";

                var today = DateTime.Today;
                // The age is the year difference, lowered by one if this year's birthday is still
                // to come. Example: born in year Y, today in Y+30 before the birthday: age is 30,
                // Birthday is later than today minus 30 years, so 29 is shown.
                var age = today.Year - _userProfile.Birthday.Year;
                if (_userProfile.Birthday > today.AddYears(-age))
                    age--;

                _ageTextView.Text = age + _resourceManager.GetString("app-yearsOld", _cultureInfo);

                if (_userProfile.Gender == Gender.Male)
                {
                    // The gender icon follows the same rule as the popup: Male shows the male
                    // icon, any other value the female one.
                    Square.Picasso.Picasso.With(this).Load(LanneTra.Droid.Resource.Drawable.ic_gender_male).Into(_genderImageView);
                }
                else
                {
                    Square.Picasso.Picasso.With(this).Load(LanneTra.Droid.Resource.Drawable.ic_gender_female).Into(_genderImageView);
                }

                if (_userProfile.Height != 0)
                {
                    _heightValueTextView.Text = _userProfile.Height + " cm";
                }

                if (_userProfile.Weight != 0)
                {
                    _weightValueTextView.Text = _userProfile.Weight + " kg";
                }

                // Get profile pict form Internal memory
                if (!String.IsNullOrEmpty(_userProfile.ProfilePictureUri))
                {
                    try
                    {
                        // Loads the same local picture file as the popup, with the same cache
                        // invalidation and default-avatar fallback.
                        Java.IO.File file = new Java.IO.File(_localStorageManager.GetPathToProfilePicture(this));
                        Square.Picasso.Picasso.With(this).Load(file).Fit().CenterCrop().Into(_userProfileSummaryImageView);
                        Square.Picasso.Picasso.With(this).Invalidate(file);
                        file.Dispose();
                    }
                    catch
                    {
                        Square.Picasso.Picasso.With(this).Load(LanneTra.Droid.Resource.Drawable.default_avatar).Into(_userProfileSummaryImageView);
                    }
                }
            }
        }

        /// <summary>
        /// Check permission and request if needed
        /// </summary>
        private async void editPictureButton_Click(object sender, EventArgs e)
        {
            // Opens the picture chooser when camera and storage access allow it, asking for both
            // at once if either is missing.
            try
            {
                var cameraStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
                var storageStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);

                // Both permissions are requested together even when only one is missing; the
                // results replace the earlier statuses.
                if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted || storageStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(new[] {
            Plugin.Permissions.Abstractions.Permission.Camera,
            Plugin.Permissions.Abstractions.Permission.Storage});

                    cameraStatus = results[Plugin.Permissions.Abstractions.Permission.Camera];
                    storageStatus = results[Plugin.Permissions.Abstractions.Permission.Storage];
                }

                // A camera status of Unknown is accepted as well as Granted, but storage must be
                // Granted, or nothing happens.
                if (cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted || cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
                {
                    if (storageStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        ShowPicturePicker();
                    }
                }
            }
            catch
            {
                // Any failure while checking or requesting permissions shows the same generic
                // error as a failed profile update.
                AlertDialog.Builder alert = new AlertDialog.Builder(this, LanneTra.Droid.Resource.Style.AlertDialogNewStyle);
                alert.SetMessage(_resourceManager.GetString("app-profile-errorUpdating", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetNeutralButton("ok", (a, b) => { });
                alert.Create().Show();
            }
        }

        /// <summary>
        /// Manage picture request
        /// </summary>
        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                // The current statuses are read again from the plugin instead of from
                // grantResults, and the chooser opens under the same rule as in
                // editPictureButton_Click.
                var cameraStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
                var storageStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage);

                if (cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted || cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
                {
                    if (storageStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        ShowPicturePicker();
                    }
                }
            }
            catch { }

            // Errors above are swallowed, so the base handler is still called after every
            // permission result.
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Used to manage picture choice
        /// </summary>
        private void ShowPicturePicker()
        {
            // These lookups use the single-argument GetString, which follows the current UI
            // culture and not _cultureInfo. The item order sets the indexes checked below: 0
            // camera, 1 gallery, 2 cancel.
            string[] items = new string[3] { _resourceManager.GetString("app-profile-camera"),
                _resourceManager.GetString("app-profile-gallery"), _resourceManager.GetString("app-cancel")};

            using (var builder = new AlertDialog.Builder(this, LanneTra.Droid.Resource.Style.AlertDialogNewStyle))
            {
                builder.SetTitle(_resourceManager.GetString("app-profile-selectSource"));
                // The click handler is async so it can await the camera or gallery; choosing index
                // 2 does nothing beyond closing the list.
                builder.SetItems(items, async (d, args) =>
                {
                    if (args.Which == 0)
                    {
                        ManagePicture(await TakePicture());
                    }
                    else if (args.Which == 1)
                    {
                        ManagePicture(await PickPicture());
                    }
                });
                // The dialog is shown before the using block disposes the builder; the handler
                // stays attached to the shown dialog.
                builder.Show();
            }
        }

        /// <summary>
        /// Use default camera app to take a picture
        /// </summary>
        private async Task<MediaFile> TakePicture()
        {
            // Opens the camera with the rear lens preferred; the result is handed to
            // ManagePicture, which treats null as no picture.
            return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Rear
            });
        }

        /// <summary>
        /// Open gallery and let user choose an image
        /// </summary>
        private async Task<MediaFile> PickPicture()
        {
            // Lets the user choose an existing image; the returned MediaFile goes to ManagePicture
            // like the camera's.
            return await CrossMedia.Current.PickPhotoAsync();
        }

        /// <summary>
        /// Manage image and set it to the user picture preview
        /// </summary>
        private void ManagePicture(MediaFile file)
        {
            // With a file, the image is decoded, reduced to a 500x500 thumbnail, encoded as JPEG,
            // stored for upload and shown in the popup preview.
            if (file != null)
            {
                // The file is decoded at full size first, and the thumbnail is made from that
                // bitmap.
                global::Android.Graphics.Bitmap imageBitmap = global::Android.Graphics.BitmapFactory.DecodeFile(file.Path);

                // ExtractThumbnail scales and crops to exactly 500x500, so non-square photos lose
                // their edges.
                imageBitmap = Android.Media.ThumbnailUtils.ExtractThumbnail(imageBitmap, 500, 500);

                // The MediaFile is disposed once decoding has finished, since only the bitmap is
                // used after this point.
                file.Dispose();
                
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Quality 60 JPEG; the resulting bytes replace any earlier pending picture and
                    // are sent only when the user validates.
                    imageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 60, memoryStream);
                    _profilePictureBytes = memoryStream.ToArray();
                }
                
                _userProfileEditImageView.SetImageBitmap(imageBitmap);
                // The preview keeps the bitmap, so it is not recycled here.
                imageBitmap = null;
            }

            // Marks a picture as pending for validateButton_Click, which then copies
            // _profilePictureBytes into the DTO.
            _pictureChanged = true;
        }

        /// <summary>
        /// Get current status bar height
        /// </summary>
        public int GetStatusBarHeight()
        {
            // Returns 0 when the platform has no status_bar_height dimension, so the toolbar is
            // then left unchanged.
            var result = 0;
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// Applies the number picker styling to the DatePicker's internal day, month and year
        /// spinners.
        /// </summary>
        public void ColorizeDatePicker(DatePicker datePicker)
        {
            // These are internal Android ids; in a layout without those spinners, FindViewById
            // returns null and UpdateNumberPickerStyle returns at once.
            var daySpinnerId = Resources.GetIdentifier("day", "id", "android");
            var monthSpinnerId = Resources.GetIdentifier("month", "id", "android");
            var yearSpinnerId = Resources.GetIdentifier("year", "id", "android");

            var dayPicker = (NumberPicker)datePicker.FindViewById(daySpinnerId);
            var monthPicker = (NumberPicker)datePicker.FindViewById(monthSpinnerId);
            var yearPicker = (NumberPicker)datePicker.FindViewById(yearSpinnerId);

            UpdateNumberPickerStyle(dayPicker, 28);
            UpdateNumberPickerStyle(monthPicker, 28);
            UpdateNumberPickerStyle(yearPicker, 28);
        }

        /// <summary>
        /// Uses reflection on NumberPicker's internal fields to hide the selection divider and to
        /// colour and resize the wheel text, then styles the visible EditText child to match.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 28)
        {
            if (picker == null)
            {
                return;
            }

            // Each child gets its own try, so a missing field or a failed cast only skips that
            // child and never stops the popup from opening.
            var childCount = picker.ChildCount;
            for (var i = 0; i < childCount; i++)
            {
                try
                {
                    // The divider is replaced on every loop pass, not only for the EditText child;
                    // the result is the same transparent drawable each time.
                    Field selectionDividerField = picker.Class.GetDeclaredField("mSelectionDivider");
                    selectionDividerField.Accessible = true;
                    // Color takes red, green, blue and alpha, so alpha 0 makes the divider fully
                    // transparent.
                    var colorDrawable = new ColorDrawable(new Color(255, 255, 255, 0));
                    selectionDividerField.Set(picker, colorDrawable);

                    var child = picker.GetChildAt(i);
                    if (child is EditText)
                    {
                        Field pickerField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        pickerField.Accessible = true;
                        var color = new Color(255, 255, 255);
                        Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");


                        // The wheel's Paint draws the values above and below the selected one, so
                        // it needs the same size, font and colour as the EditText.
                        Paint paintText = (Paint)pickerField.Get(picker);

                        // Paint sizes are in pixels, so sp is scaled by the screen's scaled
                        // density. Example: 28 sp at a density of 2.0 gives 56 px.
                        float textSizePixels = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
                        paintText.TextSize = textSizePixels;
                        paintText.SetTypeface(typeface);
                        paintText.Color = color;

                        EditText editText = (EditText)child;
                        editText.SetTextSize(ComplexUnitType.Sp, textSizeSp);
                        editText.SetTextColor(color);
                        editText.Typeface = typeface;

                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        #endregion

    }
}
