/*
 * Keeps one process-wide SettingsApp in memory. It is loaded once from local storage as JSON on
 * first access and falls back to defaults when nothing is stored. Callers replace the object
 * through UpdateSingle. Persisting it is left to the caller, as the sync code does by serializing
 * GetSettings and saving the string.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json;

namespace LanneTra.Droid
{
    public sealed class SettingsSingleton
    {
        static SettingsSingleton _instance;
        static Context _context;

        SettingsApp _settings;
        LocalStorageManager _storageManager;

        /// <summary>
        /// Only the first call stores its context and uses it for loading; any context passed on a
        /// later call is ignored.
        /// </summary>
        public static SettingsSingleton GetInstance(Context context)
        {
            if (_instance == null)
            {
                _context = context;
                _instance = new SettingsSingleton();
            }

            return _instance;
        }

        SettingsSingleton()
        {
            _storageManager = new LocalStorageManager();
            // Defaults are assigned first, so a missing or empty stored string still leaves a
            // usable object.
            _settings = new SettingsApp();
            var settingsString = _storageManager.LoadSettings(_context);
            if (!string.IsNullOrEmpty(settingsString))
                _settings = JsonConvert.DeserializeObject<SettingsApp>(settingsString);
        }

        public void UpdateSingle(SettingsApp settings)
        {
            _settings = settings;
        }

        public SettingsApp GetSettings()
        {
            return _settings;
        }
    }

    public class SettingsApp
    {
        /// <summary>
        /// Json.NET builds the object through this constructor and then overwrites only the
        /// properties present in the stored JSON, so any setting absent from older saved data keeps
        /// the default below.
        /// </summary>
        public SettingsApp()
        {
            Lock = true;
            Countdown = true;
            Voice = true;
            HeartrateTime = 30;
            DurationTime = 5;
            DistanceAndPace = true;
            Trial = false;
            ThemeSelected = 0;
            Frame1 = Info.ElapsedTime;
            Frame2 = Info.TotalDistance;
            Frame3 = Info.AverageSpeed;
            Frame4 = Info.AverageHeartrate;
            Frame5 = Info.InstantSpeed;
            Frame6 = Info.InstantHeartrate;
            SecondsForInstantSpeed = 15;
            SecondsForGPS = 2;
        }

        public bool Lock { get; set; }
        public bool Countdown { get; set; }
        public bool Voice { get; set; }
        public int HeartrateTime { get; set; }
        public int DurationTime { get; set; }
        public bool DistanceAndPace { get; set; }
        public int ThemeSelected { get; set; }
        public bool Trial { get; set; }
        public Info Frame1 { get; set; }
        public Info Frame2 { get; set; }
        public Info Frame3 { get; set; }
        public Info Frame4 { get; set; }
        public Info Frame5 { get; set; }
        public Info Frame6 { get; set; }
        /// <summary>
        /// Set to local time at the end of each download pass in SyncSynchedActivities; it has no
        /// default, so it stays DateTime.MinValue until then.
        /// </summary>
        public DateTime LastTimeSync { get; set; }
        public int SecondsForInstantSpeed { get; set; }
        public int SecondsForGPS { get; set; }

        /// <summary>
        /// No default is assigned, so this stays null unless stored JSON supplies it.
        /// </summary>
        public List<string> DataKeys { get; set; }
    }
}
