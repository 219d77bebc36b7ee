/*
 * Builds the app's settings screen on the older PreferenceActivity API. OnCreate styles the window
 * and toolbar, loads the preference XML, looks up each category and item by key, sets the switch
 * states from the shared settings object, and wires click handlers that open other activities,
 * picker dialogs, an email composer or the logout flow. Switch and picker edits go into the
 * settings object taken from SettingsSingleton. They are pushed back to the singleton and saved as
 * JSON to local storage only when the user leaves through the toolbar arrow or the back button.
 * All titles are set in code from a ResourceManager, using a culture chosen by CultureInfoManager.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.Droid;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Square.Picasso;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid
{
    /// <summary>
    /// Portrait-only activity. The label is replaced at runtime by the localized toolbar title.
    /// </summary>
    [Activity(Label = "Settings", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : PreferenceActivity
    {
        /// <summary>
        /// Source of every localized string on this screen. Each lookup is paired with
        /// _cultureInfo.
        /// </summary>
        private ResourceManager _resourceManager;
        /// <summary>
        /// Starts as the thread culture and is then replaced by the result of
        /// CultureInfoManager.DetermineCulture. Every GetString call uses it.
        /// </summary>
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Default shared preferences for this activity. They back the persisted state of the
        /// XML-declared switches.
        /// </summary>
        private ISharedPreferences _sharedPref;
        /// <summary>
        /// Reads the stored user profile and writes the settings JSON. It is also used to clear
        /// local data on logout.
        /// </summary>
        private LocalStorageManager _localStorageManager;

        private PreferenceCategory _generalCategory;
        private PreferenceCategory _voiceCategory;
        private PreferenceCategory _bluetoothCategory;
        private PreferenceCategory _feedbackCategory;
        private PreferenceCategory _myAccountCategory;
        private PreferenceCategory _businessAccountCategory;
        private PreferenceCategory _aboutCategory;

        private SwitchPreference _countdownPreference;
        private SwitchPreference _lockPreference;
        private SwitchPreference _voiceEnablePreference;
        private Preference _voiceNotificationsPreference;
        private Preference _bluetoothBeltPreference;
        private Preference _deconnectionPreference;
        private Preference _subscriptionPreference;
        private Preference _referralPreference;
        private Preference _profilePreference;
        private Preference _versionPreference;
        private Preference _termsAndConditionsPreference;
        private Preference _privacyPolicyPreference;
        private Preference _businessAccountPreference;
        private Preference _gpsSmoothingPreference;
        private Preference _gpsRefreshRatePreference;
        private Preference _supportPreference;

        /// <summary>
        /// Settings object obtained from SettingsSingleton. Switches and picker dialogs write into
        /// it, and it is handed back to the singleton and saved when the screen is left.
        /// </summary>
        private SettingsApp _settings;
        private Toolbar _toolbar;

        /// <summary>
        /// Locally stored profile, read once in OnCreate. The subscription and support handlers
        /// read its business name and first and last names.
        /// </summary>
        private DrariZo.Models.DTO.UserDTO _user;

        /// <summary>
        /// The order of steps matters here. The theme must be set before base.OnCreate, and the
        /// preference XML must be added before any FindPreference lookup. _settings and _user must
        /// also be loaded before InitializePreferences attaches handlers that read them.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Above API level 19 the window is laid out fullscreen and stable, so content draws
            // behind a transparent status bar. The toolbar below is then pushed down by the status
            // bar height.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
                // SetTheme only affects views created afterwards, which is why it runs before
                // base.OnCreate and SetContentView.
                SetTheme(Resource.Style.LannetraThemeSettings);
            }
            else
            {
                SetTheme(Resource.Style.LannetraThemeSettingsNormalMode);
            }

            base.OnCreate(savedInstanceState);

            // Logs a breadcrumb to Crashlytics so crash reports show that this screen was being
            // created.
            CrashlyticsKit.Crashlytics.Instance.Log("OnCreateSettingsActivity");

            _localStorageManager = new LocalStorageManager();
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // Replaces the thread culture with the one CultureInfoManager settles on. All later
            // string lookups use this culture.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Read user locally stored
            _user = _localStorageManager.ReadUserProfile(ApplicationContext);

            // The layout holds the custom toolbar and the list that PreferenceActivity fills from
            // the XML.
            SetContentView(Resource.Layout.activity_settings);

            // Load the preferences from an XML resource
            AddPreferencesFromResource(Resource.Xml.Preferences);

            // Not read again in this class. The switches declared in the XML persist through these
            // default preferences on their own.
            _sharedPref = PreferenceManager.GetDefaultSharedPreferences(this);
            // Takes the settings from the app-wide singleton. The switches and pickers are seeded
            // from this object.
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();

            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_settings);
            // Adds the status bar height to both the top padding and the layout height. This keeps
            // the toolbar's content below the status bar while the bar keeps its visible size. For
            // example, a 72 px status bar turns a 168 px toolbar into 240 px with 72 px more top
            // padding.
            int statusBarHeight = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            ViewGroup.LayoutParams params1 = _toolbar.LayoutParameters;
            params1.Height = params1.Height + statusBarHeight;
            _toolbar.LayoutParameters = params1;
            _toolbar.Title = _resourceManager.GetString("app-menu-settings", _cultureInfo);
            _toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_left_grey);
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            // Two RGB colors, implicitly converted to ints, form a top-to-bottom gradient. The
            // corner radius of zero keeps the toolbar background square.
            var colors = new int[] { new Color(53, 96, 139), new Color(140, 152, 165) };
            var gradient = new GradientDrawable(GradientDrawable.Orientation.TopBottom, colors);
            gradient.SetCornerRadius(0f);
            _toolbar.Background = gradient;

            // Categories are looked up first, then items, because each step sets localized titles
            // on what it just found.
            InitializeCategories();
            InitializePreferences();

            CrashlyticsKit.Crashlytics.Instance.Log("OnCreateSettingsActivity");
        }

        /// <summary>
        /// Looks up the system dimension "status_bar_height" in the android package. If the
        /// identifier is not found it returns 0, which leaves the toolbar unshifted.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resId > 0)
            {
                result = Resources.GetDimensionPixelSize(resId);
            }
            return result;
        }

        /// <summary>
        /// Does the same as OnBackPressed. It copies the three switch states into _settings, hands
        /// _settings to the singleton, serializes the singleton's settings to JSON, stores them,
        /// and then opens HomeActivity.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            _settings.Countdown = _countdownPreference.Checked;
            _settings.Lock = _lockPreference.Checked;
            _settings.Voice = _voiceEnablePreference.Checked;

            SettingsSingleton settingsSingleton = SettingsSingleton.GetInstance(ApplicationContext);
            settingsSingleton.UpdateSingle(_settings);

            // Serializes the singleton's settings after UpdateSingle, so the stored JSON reflects
            // the switch states copied just above.
            _localStorageManager.SaveSettings(ApplicationContext, JsonConvert.SerializeObject(settingsSingleton.GetSettings()));

            StartActivity(typeof(HomeActivity));
        }

        // Initialize the preferences cat�egories
        private void InitializeCategories()
        {
            // Keys must match those in the preference XML. The casts assume each key names a
            // PreferenceCategory.
            _generalCategory = (PreferenceCategory)this.FindPreference("generalPreferenceCategorySettings");
            _voiceCategory = (PreferenceCategory)this.FindPreference("voicePreferenceCategorySettings");
            _bluetoothCategory = (PreferenceCategory)this.FindPreference("bluetoothPreferenceCategorySettings");
            _myAccountCategory = (PreferenceCategory)this.FindPreference("myAccountPreferenceCategorySettings");
            _feedbackCategory = (PreferenceCategory)this.FindPreference("feedbackPreferenceCategorySettings");
            _aboutCategory = (PreferenceCategory)this.FindPreference("aboutPreferenceCategorySettings");
            _businessAccountCategory = (PreferenceCategory)this.FindPreference("businessAccountCategorySettings");
            // The feedback category is looked up above but gets no title here.
            InitializeCategoriesTexts();
        }

        // Initialize the preferences items
        private void InitializePreferences()
        {
            // Preferences items initialization

            _countdownPreference = (SwitchPreference)this.FindPreference("countdownPreference");

            // The three switch lookups are cast to SwitchPreference because their Checked state is
            // read and written later. The other items are only clicked and titled.
            _lockPreference = (SwitchPreference)this.FindPreference("lockPreference");

            _gpsSmoothingPreference = this.FindPreference("gpsSmoothingPreference");

            _gpsRefreshRatePreference = this.FindPreference("gpsRefreshRatePreference");

            _voiceEnablePreference = (SwitchPreference)this.FindPreference("voiceEnablePreference");

            _voiceNotificationsPreference = this.FindPreference("voiceNotificationsPreference");

            _bluetoothBeltPreference = this.FindPreference("bluetoothBeltPreference");

            _deconnectionPreference = this.FindPreference("deconnectionPreference");

            _subscriptionPreference = this.FindPreference("subscriptionPreference");

            _referralPreference = this.FindPreference("referralPreference");

            _versionPreference = this.FindPreference("versionPreference");

            _privacyPolicyPreference = this.FindPreference("privacyPolicyPreference");

            _termsAndConditionsPreference = this.FindPreference("generalTermsAndConditionsPreference");

            _profilePreference = this.FindPreference("profilePreference");

            _businessAccountPreference = this.FindPreference("businessAccountPreference");

            _supportPreference = this.FindPreference("supportPreference");

            // Read the saved settings and update the preferences
            _countdownPreference.Checked = _countdownPreference.Checked || _settings.Countdown;
            // A switch ends up on if either its own persisted state or the saved setting is true.
            // For example, persisted off with Lock true gives on, and both false gives off.
            _lockPreference.Checked = _lockPreference.Checked || _settings.Lock;
            // With voice on in the settings the switch is checked. Otherwise the voice
            // notifications item is disabled, while the switch keeps whatever state it had
            // persisted.
            if (_settings.Voice)
                _voiceEnablePreference.Checked = true;
            else
                _voiceNotificationsPreference.Enabled = false;

            // PreferenceChange fires before the new value is stored, so Checked still holds the
            // old state. Negating it gives the state being switched to. Turning voice on, the old
            // value is false, so the notifications item becomes enabled.
            _voiceEnablePreference.PreferenceChange += delegate (object sender, Preference.PreferenceChangeEventArgs e)
            {
                _voiceNotificationsPreference.Enabled = !_voiceEnablePreference.Checked;
            };

            // Opens the voice notifications screen after first handing the current _settings to
            // the singleton.
            _voiceNotificationsPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                GoToVoiceNotificationsSettingsActivity();
            };

            _bluetoothBeltPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                NavigateToBluetoothSettings();
            };

            _deconnectionPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                DisconnectUser();
            };

            // Users with no business name go to the subscription screen. Users with a business
            // name only get a caution dialog instead.
            _subscriptionPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                if (string.IsNullOrEmpty(_user.BusinessName))
                {
                    StartActivity(typeof(SubscriptionActivity));
                }
                else
                {
                    AlertDialog.Builder alertBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                    alertBuilder.SetMessage(_resourceManager.GetString("app-work-alreadyHaveSub", _cultureInfo)).SetTitle(_resourceManager.GetString("app-caution", _cultureInfo)).SetPositiveButton("Ok", delegate
                    {
                        // The OK handler does nothing itself. The dialog closes on its own when
                        // the button is pressed.
                        return;
                    });
                    AlertDialog alert = alertBuilder.Create();
                    alert.Show();
                }
            };

            _profilePreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                StartActivity(typeof(ProfileActivity));
            };

            // Opens WebActivity, which receives the page to load through the "url" extra. The
            // privacy policy handler below works the same way.
            _termsAndConditionsPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                Intent intent = new Intent(this, typeof(WebActivity));
                intent.PutExtra("url", "https://www.sportapp.example/legal/conditions");
                this.StartActivity(intent);
            };

            _privacyPolicyPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                Intent intent = new Intent(this, typeof(WebActivity));
                intent.PutExtra("url", "https://www.sportapp.example/legal/privacypolicy");
                this.StartActivity(intent);
            };

            _supportPreference.PreferenceClick += delegate (object sender, Preference.PreferenceClickEventArgs e)
            {
                // ACTION_SENDTO with a bare mailto: URI limits the choice to email apps. The
                // recipient, subject and body are passed as extras, and the subject includes the
                // user's first and last names.
                Intent intent = new Intent(Intent.ActionSendto);
                intent.SetData(Android.Net.Uri.Parse("mailto:"));
                intent.PutExtra(Intent.ExtraEmail, new string[] { "support@sportapp.example" });
                intent.PutExtra(Intent.ExtraSubject, string.Format("Technical problem - {0} {1}", _user.FirstName, _user.LastName));
                intent.PutExtra(Intent.ExtraText, _resourceManager.GetString("app_support_writeProblem", _cultureInfo));

                // Checks that some app can handle the intent before starting it, because starting
                // it with no handler would throw. When none is found, an error dialog is shown
                // instead.
                if (intent.ResolveActivity(PackageManager) != null)
                {
                    StartActivity(intent);
                }
                else
                {
                    AlertDialog.Builder alertBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                    alertBuilder.SetMessage(_resourceManager.GetString("app_noMailClient", _cultureInfo)).SetTitle(_resourceManager.GetString("app-error", _cultureInfo)).SetPositiveButton("Ok", delegate
                    {
                        return;
                    });
                    AlertDialog alert = alertBuilder.Create();
                    alert.Show();
                }
            };

            _businessAccountPreference.PreferenceClick += (object sender, Preference.PreferenceClickEventArgs e) =>
            {
                Intent intent = new Intent(this, typeof(BusinessAccountActivity));
                this.StartActivity(intent);
            };

            _referralPreference.PreferenceClick += (object sender, Preference.PreferenceClickEventArgs e) =>
            {
                Intent intent = new Intent(this, typeof(ReferralActivity));
                this.StartActivity(intent);
            };

            // The two GPS items open picker dialogs that write only into _settings. The chosen
            // values are persisted later, when the screen is left.
            _gpsSmoothingPreference.PreferenceClick += _gpsSmoothingPreference_PreferenceClick;

            _gpsRefreshRatePreference.PreferenceClick += _gpsRefreshRatePreference_PreferenceClick;

            InitializePreferencesTexts();
        }

        /// <summary>
        /// Shows a five-step picker whose indexes 0 to 4 map to 10, 15, 20, 25 and 30 seconds for
        /// SecondsForInstantSpeed. A stored value of 25 opens on index 3. Any value outside that
        /// set opens on index 1, which is 15 seconds.
        /// </summary>
        private void _gpsSmoothingPreference_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            View promptView = LayoutInflater.From(this).Inflate(Resource.Layout.intro_generic_picker, null);

            NumberPicker picker = promptView.FindViewById<NumberPicker>(Resource.Id.generic_picker);
            picker.MinValue = 0;
            picker.MaxValue = 4;

            switch (_settings.SecondsForInstantSpeed)
            {
                case 10:
                    picker.Value = 0;
                    break;
                case 15:
                    picker.Value = 1;
                    break;
                case 20:
                    picker.Value = 2;
                    break;
                case 25:
                    picker.Value = 3;
                    break;
                case 30:
                    picker.Value = 4;
                    break;
                default:
                    picker.Value = 1;
                    break;
            }

            // Displayed values replace the raw indexes 0 to 4 with their second labels. The array
            // length must equal MaxValue minus MinValue plus one, which is five.
            picker.SetDisplayedValues(new String[] { "10", "15", "20", "25", "30" });
            // Blocking descendant focus keeps the picker's inner text field from taking focus. The
            // value is therefore chosen by scrolling rather than typing.
            picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
            AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);

            alertDialogBuilder.SetTitle(_resourceManager.GetString("app-settings-speedSmooth", _cultureInfo));

            alertDialogBuilder
                .SetView(promptView)
                .SetPositiveButton("Ok", delegate
                {
                    // Maps the chosen index back to seconds. For example, index 2 stores 20. The
                    // default case stores 15, which is the same fallback used when opening.
                    switch (picker.Value)
                    {
                        case 0:
                            _settings.SecondsForInstantSpeed = 10;
                            break;

                        case 1:
                            _settings.SecondsForInstantSpeed = 15;
                            break;
                        case 2:
                            _settings.SecondsForInstantSpeed = 20;
                            break;
                        case 3:
                            _settings.SecondsForInstantSpeed = 25;
                            break;
                        case 4:
                            _settings.SecondsForInstantSpeed = 30;
                            break;
                        default:
                            _settings.SecondsForInstantSpeed = 15;
                            break;
                    }
                });

            // create alert dialog
            AlertDialog alertDialog = alertDialogBuilder.Create();

            // show it
            alertDialog.Show();
        }

        /// <summary>
        /// Shows a picker from 1 to 4 whose value is SecondsForGPS itself, with no mapping.
        /// Confirming with OK writes the chosen number straight back, for example 3.
        /// </summary>
        private void _gpsRefreshRatePreference_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            View promptView = LayoutInflater.From(this).Inflate(Resource.Layout.intro_generic_picker, null);

            NumberPicker picker = promptView.FindViewById<NumberPicker>(Resource.Id.generic_picker);
            picker.MinValue = 1;
            picker.MaxValue = 4;
            picker.Value = _settings.SecondsForGPS;
            picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
            AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
            alertDialogBuilder.SetTitle(_resourceManager.GetString("app-settings-gpsFrequency", _cultureInfo));

            alertDialogBuilder
                .SetView(promptView)
                .SetPositiveButton("Ok", delegate
                {
                    // Runs only on OK. Dismissing the dialog any other way leaves SecondsForGPS
                    // unchanged.
                    _settings.SecondsForGPS = picker.Value;
                });

            // create alert dialog
            AlertDialog alertDialog = alertDialogBuilder.Create();

            // show it
            alertDialog.Show();
        }

        // Allows the user to navigate to voice notifications settings page
        private void GoToVoiceNotificationsSettingsActivity()
        {
            // Hands _settings to the singleton so the next screen sees the latest edits. Nothing
            // is written to local storage at this point.
            SettingsSingleton settingsSingleton = SettingsSingleton.GetInstance(ApplicationContext);
            settingsSingleton.UpdateSingle(_settings);

            StartActivity(typeof(VoiceNotificationsSettingsActivity));
        }

        // Saves user preferences when back button is pressed
        public override void OnBackPressed()
        {
            // base.OnBackPressed is not called, so this activity is not finished here. Instead the
            // switch states are saved the same way as in the toolbar handler, and HomeActivity is
            // started.
            _settings.Countdown = _countdownPreference.Checked;
            _settings.Lock = _lockPreference.Checked;
            _settings.Voice = _voiceEnablePreference.Checked;

            SettingsSingleton settingsSingleton = SettingsSingleton.GetInstance(ApplicationContext);
            settingsSingleton.UpdateSingle(_settings);

            // Persists the merged settings as JSON. This step and the one in the toolbar handler
            // are the only places on this screen where settings reach local storage.
            _localStorageManager.SaveSettings(ApplicationContext, JsonConvert.SerializeObject(settingsSingleton.GetSettings()));

            Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Must run after InitializeCategories, because it dereferences the category fields that
        /// method fills.
        /// </summary>
        private void InitializeCategoriesTexts()
        {
            _generalCategory.Title = _resourceManager.GetString("generalPreferenceCategoryTitle", _cultureInfo);
            _voiceCategory.Title = _resourceManager.GetString("voicePreferenceCategoryTitle", _cultureInfo);
            _bluetoothCategory.Title = _resourceManager.GetString("bluetoothPreferenceCategoryTitle", _cultureInfo);
            _myAccountCategory.Title = _resourceManager.GetString("app-settings-categoryAccount", _cultureInfo);
            _businessAccountCategory.Title = _resourceManager.GetString("app-work-workButton", _cultureInfo);
            _aboutCategory.Title = _resourceManager.GetString("app_about", _cultureInfo);
        }

        /// <summary>
        /// Runs at the end of InitializePreferences, once every item field is assigned.
        /// </summary>
        private void InitializePreferencesTexts()
        {
            _countdownPreference.Title = _resourceManager.GetString("countdownPreferenceTitle", _cultureInfo);
            _lockPreference.Title = _resourceManager.GetString("lockPreferenceTitle", _cultureInfo);
            _gpsSmoothingPreference.Title = _resourceManager.GetString("app-settings-speedSmooth", _cultureInfo);
            _gpsRefreshRatePreference.Title = _resourceManager.GetString("app-settings-gpsFrequency", _cultureInfo);
            _voiceEnablePreference.Title = _resourceManager.GetString("voiceEnablePreferenceTitle", _cultureInfo);
            _voiceNotificationsPreference.Title = _resourceManager.GetString("voiceNotificationsPreferenceTitle", _cultureInfo);
            _bluetoothBeltPreference.Title = _resourceManager.GetString("bluetoothBeltPreferenceTitle", _cultureInfo);
            _deconnectionPreference.Title = _resourceManager.GetString("deconnectionPreferenceTitle", _cultureInfo);
            _subscriptionPreference.Title = _resourceManager.GetString("app-menu-formule", _cultureInfo);
            _profilePreference.Title = _resourceManager.GetString("app-profilePlan-title", _cultureInfo);

            _referralPreference.Title = _resourceManager.GetString("app-inviteFriends", _cultureInfo);

            // Reads the installed package's version name and shows it as the summary of the
            // version item.
            PackageInfo pInfo = PackageManager.GetPackageInfo(PackageName, 0);
            _versionPreference.Title = _resourceManager.GetString("app_version", _cultureInfo);
            _versionPreference.Summary = pInfo.VersionName;

            _supportPreference.Title = _resourceManager.GetString("app_support_problemeTitle", _cultureInfo);
            _supportPreference.Summary = _resourceManager.GetString("app_support_problemSubtitle", _cultureInfo);

            _termsAndConditionsPreference.Title = _resourceManager.GetString("app-drawer-terms", _cultureInfo);
            _privacyPolicyPreference.Title = _resourceManager.GetString("app_privacy_policy", _cultureInfo);
            _businessAccountPreference.Title = _resourceManager.GetString("app-work-settingSubtitle", _cultureInfo);
        }

        /// <summary>
        /// Opens the voice notifications screen without first updating the singleton, unlike
        /// GoToVoiceNotificationsSettingsActivity.
        /// </summary>
        private void NavigateToVoiceNotificationsSettings()
        {
            StartActivity(typeof(VoiceNotificationsSettingsActivity));
        }

        /// <summary>
        /// Opens the Bluetooth belt screen only when the device reports Bluetooth Low Energy
        /// support. Otherwise it shows a fixed-text alert and stays on this screen.
        /// </summary>
        private void NavigateToBluetoothSettings()
        {
            // If the device does not support Bluetooth Low Energy
            if (PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureBluetoothLe) == false)
            {
                AlertDialog.Builder alertBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                alertBuilder.SetMessage("Ton smartphone ne supporte pas la technologie Bluetooth Smart, tu ne peux donc pas pairer une ceinture de fr�quence cardiaque.");
                alertBuilder.SetTitle("Attention");
                alertBuilder.SetPositiveButton("Ok", (senderAlert, args) => { return; });
                AlertDialog alert = alertBuilder.Create();
                alert.Show();
            }
            else
            {
                StartActivity(typeof(BluetoothSettingsActivity));
            }
        }

        /// <summary>
        /// Logout runs in this order: delete the token held by RequestsSingleton, clear local user
        /// data, and log out of the Facebook login session. Only then is the intro screen opened.
        /// </summary>
        private void DisconnectUser()
        {
            RequestsSingleton.Instance.DeleteToken();

            _localStorageManager.DisconnectUser();
            Xamarin.Facebook.Login.LoginManager.Instance.LogOut();

            Intent intent = new Intent(ApplicationContext, typeof(IntroActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Builds a localized "unavailable feature" dialog whose neutral button disposes the
        /// builder. It is shown through RunOnUiThread, so the method can be called from a
        /// background thread.
        /// </summary>
        private void DisplayNotSupportedMessage()
        {
            AlertDialog.Builder alertBuilder = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
            alertBuilder.SetTitle(_resourceManager.GetString("unavailableFeatureAlertDialogTitle", _cultureInfo));
            alertBuilder.SetMessage(_resourceManager.GetString("unavailableFeatureAlertDialogMessage", _cultureInfo));
            alertBuilder.SetNeutralButton(_resourceManager.GetString("unavailableFeatureAlertDialogButton", _cultureInfo), (senderAlert, args) =>
            {
                alertBuilder.Dispose();
            });

            RunOnUiThread(() =>
            {
                alertBuilder.Show();
            });
        }
    }
}
