/*
 * Shows two switches for voice cues, fills them from the shared settings object when the screen is
 * created, and writes them back when the user leaves. OnCreate themes the screen and loads the
 * preference XML into the settings layout. It labels the toolbar, the category and both switches
 * with resource strings in the culture picked by CultureInfoManager, then sets each switch from
 * _settings. The heart rate switch has no flag of its own; it stands for whether HeartrateTime is
 * -1. The toolbar arrow and the system back key both reach OnBackPressed, which copies the
 * switches into _settings and saves them as JSON before closing.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Chooses which voice notifications a run speaks: distance and pace per km, and heart rate.
    /// Works on the shared settings object and saves it when leaving.
    /// </summary>
    [Activity(Label = "VoiceNotificationsSettings", ScreenOrientation = ScreenOrientation.Portrait)]
    public class VoiceNotificationsSettingsActivity : PreferenceActivity
    {
        /// <summary>
        /// Read from the settings singleton in OnCreate and written back and saved in
        /// OnBackPressed.
        /// </summary>
        private SettingsApp _settings;
        private SwitchPreference _distanceAndPacePreference;
        private SwitchPreference _heartRatePreference;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme is set before base.OnCreate so that it applies to the views built
            // afterwards.
            SetTheme(Resource.Style.LannetraThemeSettingsNormalMode);
            base.OnCreate(savedInstanceState);

            ResourceManager resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            CultureInfo cultureInfo = new CultureInfoManager().DetermineCulture(Thread.CurrentThread.CurrentCulture);
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();

            SetContentView(Resource.Layout.activity_settings);
            AddPreferencesFromResource(Resource.Xml.VoiceNotificationsPreferences);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar_settings);
            toolbar.Title = resourceManager.GetString("voiceNotificationsPreferenceTitle", cultureInfo);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_left_grey);
            toolbar.NavigationClick += (sender, e) => OnBackPressed();

            FindPreference("VoiceNotificationsPreferenceCategorySettings").Title = resourceManager.GetString("VoiceNotificationsPreferenceCategorySettings", cultureInfo);
            _distanceAndPacePreference = (SwitchPreference)FindPreference("DistanceAndPacePreference");
            _distanceAndPacePreference.Title = resourceManager.GetString("DistanceAndPacePreference", cultureInfo);
            _distanceAndPacePreference.Checked = _settings.DistanceAndPace;
            _heartRatePreference = (SwitchPreference)FindPreference("HeartRatePreference");
            _heartRatePreference.Title = resourceManager.GetString("HeartRatePreference", cultureInfo);
            // Any interval other than -1 shows as on, including 0 and values other than 30, and
            // leaving the screen then rewrites it as 30.
            _heartRatePreference.Checked = _settings.HeartrateTime != -1;
        }

        public override void OnBackPressed()
        {
            _settings.DistanceAndPace = _distanceAndPacePreference.Checked;
            // -1 switches the heart rate cue off, as RunningService reads it; on keeps the default 30.
            _settings.HeartrateTime = _heartRatePreference.Checked ? 30 : -1;
            // Saving runs before base.OnBackPressed, which finishes the activity.
            new LocalStorageManager().SaveSettings(ApplicationContext, JsonConvert.SerializeObject(_settings));
            base.OnBackPressed();
        }
    }
}
