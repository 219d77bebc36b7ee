/*
 * Shows the summary of one finished outdoor activity, taken from the static _outdoorActivity
 * field; when that field is null the user is sent to HomeActivity instead. OnCreate sets up the
 * window, the toolbar, the Map and Lap tabs and the detail list, then starts a TextToSpeech
 * engine. It ends by storing the session's FIT point total, saving the activity and posting a
 * notification. Once the engine reports ready, OnInit speaks a summary through Speak, which holds
 * audio focus until the utterance progress listener calls AbandonAudioFocus. The options menu and
 * the back button lead home or to sharing.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Speech.Tts;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Fragments;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Resources;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Droid.Services;
using static Android.Graphics.Drawables.GradientDrawable;
using static Android.Support.V7.App.AlertDialog;
using static Android.Support.V7.Widget.Toolbar;
using Android.Media;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid
{
    [Activity(Label = "FreeRunSummaryActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    [SuppressMessage("ReSharper", "SpecifyStringComparison", Justification = "Creating string comparisons are too time consuming")]
    public class FreeRunSummaryActivity : AppCompatActivity, TextToSpeech.IOnInitListener
    {
        private global::System.Resources.ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Static, so it must be assigned before this activity starts. OnCreate,
        /// InitializeActivityText, ShowFits and OnInit all read it, and ShowFits writes
        /// SessionFitPoints back into it before saving.
        /// </summary>
        public static ActivityDTO _outdoorActivity;
        private Typeface _fontTypeface;
        private UserDTO _user;

        private ViewPager _viewPager;
        private TabLayout _tabLayout;
        private MapTrackingFragment _mapTrackingFragment;
        private LapSummaryFragment _lapSummaryFragment;
        private Toolbar _toolbar;
        private ListView _detailInfoListView;
        private DetailInfoAdapter _detailInfoAdapter;
        private Button _validateButton;
        private Button _shareButton;
        /// <summary>
        /// Filled by GetHeightDifference with the climb and descent steps it detects; each call
        /// replaces both lists with new ones.
        /// </summary>
        private List<double> _positiveHeight;
        private List<double> _negativeHeight;

        private LocalStorageManager _localStorageManager;
        private BLL.Requests.IApiRequests _request;
        private TextToSpeech _speaker;
        private AudioManager _am;
        public SettingsApp _settings;
        private ThemeManager _themeManager;

        private bool _isWLTraining = false;
        private bool _isWLTestDay = false;
        private int _wlMonth;

        private FitManager _fitManager;
        /// <summary>
        /// String-keyed point values returned by FitManager.GetFits in OnCreate. ShowFits sums the
        /// values for the session total and hands the whole dictionary to GamificationSessionFits.
        /// </summary>
        private Dictionary<string, int> _pointDistribution;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Settings and the FIT point distribution are read before any window or view setup.
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();
            _fitManager = new FitManager(this);
            _pointDistribution = _fitManager.GetFits(_outdoorActivity);

            // Above API level 19 the layout extends under a transparent status bar, and
            // InitializeViewComponents pads the toolbar by the status bar height to match. Older
            // versions get a status bar theme instead, applied before base.OnCreate so it takes
            // effect.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                this.Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.StatusBarTheme);
            }
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.FreeRunSummary);
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's culture and lets CultureInfoManager pick the culture used
            // for every resource lookup and for the speech locale.
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
            _localStorageManager = new LocalStorageManager();
            _request = new JsonApiRequests();
            _user = _localStorageManager.ReadUserProfile(ApplicationContext);
            // StartActivity only queues the navigation, so the screen returns before the calls
            // below read _outdoorActivity.
            if (_outdoorActivity == null)
            {
                StartActivity(typeof(HomeActivity));
                return;
            }
            // View setup must come first, because InitializeActivityText fills the list view found
            // there.
            InitializeViewComponents();
            InitializeActivityText();
            // Passing this as the listener means OnInit is called once the engine is ready; the
            // spoken summary starts there, not here.
            _speaker = new TextToSpeech(this, this);
            _am = (AudioManager)ApplicationContext.GetSystemService(Context.AudioService);
            Crashlytics.Instance.Log("OnCreateFreeRunSummaryActivity");
            // Runs after InitializeActivityText, so the FITs row built there shows the
            // SessionFitPoints value the activity carried before ShowFits overwrites it.
            ShowFits();
        }
        protected override void OnDestroy()
        {
            // Stop and Shutdown release the speech engine when the screen is destroyed; OnStop
            // only stops speaking.
            if (_speaker != null)
            {
                _speaker.Stop();
                _speaker.Shutdown();
            }
            base.OnDestroy();
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Item id 1 is the share entry, left in the overflow menu; id 0 is the Ok action,
            // always shown in the toolbar. OnOptionsItemSelected dispatches on these two ids.
            menu.Add(0, 1, 0, _resourceManager.GetString("app-history-share", _cultureInfo));
            menu.Add(0, 0, 0, "Ok").SetShowAsAction(ShowAsAction.Always);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case 0:
                    GoToHome();
                    return true;
                case 1:
                    ShowSharePopUp();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        private void ShowSharePopUp()
        {
            // The activity is stored as JSON and also handed over through ShareActivity's static
            // field before ShareActivity is started.
            _localStorageManager.SaveActivityTemp(this, JsonConvert.SerializeObject(_outdoorActivity));
            ShareActivity._selectedActivity = _outdoorActivity;
            StartActivity(typeof(ShareActivity));
        }

        public void Speak(string text)
        {
            // Requests transient focus that lets other audio duck; when focus is refused, nothing
            // is spoken. The null listener here matches the null passed in AbandonAudioFocus.
            var audioFocus = _am.RequestAudioFocus(null, Android.Media.Stream.Music, AudioFocus.GainTransientMayDuck);
            if (audioFocus == AudioFocusRequest.Granted)
            {
                Dictionary<string, string> map = new Dictionary<string, string>();
                // The utterance id lets the engine report progress to the listener set in OnInit,
                // whose OnDone releases focus.
                map.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");
                // The language follows the two-letter code of the chosen culture and is set again
                // on each call. QueueMode.Add appends the text after anything already being
                // spoken.
                var locale = new Java.Util.Locale(_cultureInfo.TwoLetterISOLanguageName);
                _speaker.SetLanguage(locale);
                _speaker.Speak(text, QueueMode.Add, map);
            }
        }

        public void AbandonAudioFocus()
        {
            // Called from the utterance listener's OnDone after each finished utterance.
            _am.AbandonAudioFocus(null);
        }

        private void InitializeActivityText()
        {
            // Every exception while building the rows is swallowed; if one occurs before the
            // adapter is assigned, the list stays empty.
            try
            {
                var items = new List<SummaryItemDTO>();
                // Adding the duration to DateTime's zero value lets a custom time format print it.
                // Example: 1 h 5 min 9 s gives 01:05:09, while 25 min 3 s has Hours 0 and gives
                // 25:03.
                var timespan = new DateTime() + _outdoorActivity.TotalDuration;
                if (_outdoorActivity.TotalDuration.Hours != 0)
                {
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), String.Format("{0:HH}:{0:mm}:{0:ss}", timespan)));
                }
                else
                {
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), String.Format("{0:mm}:{0:ss}", timespan)));
                }
                // Speed and distance are shown with two decimals; for example, 10.456 becomes
                // 10.46km/h.
                items.Add(new SummaryItemDTO(_resourceManager.GetString("app-averageSpeed", _cultureInfo), $"{_outdoorActivity.AverageSpeed.ToString("F2")}km/h"));
                items.Add(new SummaryItemDTO(_resourceManager.GetString("app-totalDistance", _cultureInfo), $"{_outdoorActivity.TotalDistance.ToString("F2")}km"));
                // A weight of 0 leaves calories unknown, so a dash is shown; otherwise the result
                // is rounded to a whole number.
                if (_user.Weight != 0)
                {
                    var calories = CalculateCalories();
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), calories.ToString("F0")));
                }
                else
                {
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), "-"));
                }

                // The average is truncated to int, so any average below 1 counts as missing and
                // both heart rate rows show a dash.
                if ((int)_outdoorActivity.AverageHeartRate != 0)
                {
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), _outdoorActivity.MaxHeartRate.ToString("###")));
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), _outdoorActivity.AverageHeartRate.ToString("###")));
                }
                else
                {
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), "-"));
                    items.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), "-"));
                }

                // Unsynced activities show the not-synced text instead of a points number.
                items.Add(_outdoorActivity.IsSynced
                    ? new SummaryItemDTO("FITs", _outdoorActivity.SessionFitPoints.ToString())
                    : new SummaryItemDTO("FITs", _resourceManager.GetString("app-history-notSynced", _cultureInfo)));


                _detailInfoAdapter = new DetailInfoAdapter(this, items);
                _detailInfoListView.Adapter = (_detailInfoAdapter);
            }
            catch
            {
                // ignored
            }
        }

        public void SetupViewPager(ViewPager viewPager)
        {
            var adapter = new List<global::Android.Support.V4.App.Fragment>();

            // Titles match the fragments by position: Map for the tracking fragment and Lap for
            // the lap summary. Both fragments are created in InitializeViewComponents before this
            // runs.
            Java.Lang.ICharSequence[] names = CharSequence.ArrayFromStringArray(new String[] {"Map", "Lap" });
            adapter.Add(_mapTrackingFragment);
            adapter.Add(_lapSummaryFragment);
            var x = new ViewPagerAdapter(SupportFragmentManager, adapter, names);
            viewPager.Adapter = x;

        }
        protected override void OnStop()
        {
            base.OnStop();
            // Only stops speaking; the engine stays alive until OnDestroy.
            if (_speaker != null)
            {
                _speaker.Stop();
            }
        }

        public override void OnBackPressed()
        {
            // Back always opens HomeActivity, and the base method, which would finish this screen,
            // is not called.
            StartActivity(typeof(Activities.HomeActivity));
        }

        public int GetStatusBarHeight()
        {
            var result = 0;
            // Looks up the platform's status_bar_height dimension; an id of 0 means it was not
            // found, and the method then returns 0.
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        private void InitializeViewComponents()
        {
            // Initialize fragments
            if (_outdoorActivity != null)
            {
                // The fragments take the recorded location points and laps; they must exist before
                // SetupViewPager hands them to the adapter.
                _mapTrackingFragment = new MapTrackingFragment(true, false, _outdoorActivity.LocationPoints, false);
                _lapSummaryFragment = new LapSummaryFragment(_outdoorActivity.Laps);

            }



            // Initialize Controls
            _toolbar = FindViewById<Toolbar>(Resource.Id.activity_outdoor_summary_toolbar);
            _detailInfoListView = FindViewById<ListView>(Resource.Id.activity_outdoor_summary_info_listview);

            var statusBarHeight = GetStatusBarHeight(); // padding is in pixel so we need to map height to pixel units
            // Toolbar padding and height both grow by the status bar height, so its content sits
            // below the status bar that the fullscreen layout draws over. Example: a 56 px toolbar
            // with a 24 px status bar becomes 80 px tall, with 24 px more top padding.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);

            ViewGroup.LayoutParams lp = _toolbar.LayoutParameters;
            lp.Height += statusBarHeight;
            _toolbar.LayoutParameters = lp;
            _toolbar.Title = _resourceManager.GetString("app-freeRunSummary-title", _cultureInfo);
            // Makes this toolbar host the options menu built in OnCreateOptionsMenu.
            SetSupportActionBar(_toolbar);

            // The toolbar gradient ends on the color the tab bar gradient starts with, so the two
            // bars join without a visible edge.
            GradientDrawable newGD1 = new GradientDrawable(
             GradientDrawable.Orientation.TopBottom,
             new int[] { new Color(53, 96, 139), new Color(94, 122, 151) });
            newGD1.SetCornerRadius(0f);
            _toolbar.Background = newGD1;

            //TabLayout
            _viewPager = FindViewById<ViewPager>(Resource.Id.activity_freerun_summary_tabviewpager);
            SetupViewPager(_viewPager);
            _tabLayout = FindViewById<TabLayout>(Resource.Id.activity_freerun_summary_fragment_container);
            // Runs after the adapter is set, so the tabs take the Map and Lap titles from it.
            _tabLayout.SetupWithViewPager(_viewPager);

            GradientDrawable newGD = new GradientDrawable(
                GradientDrawable.Orientation.TopBottom,
                new int[] { new Color(94, 122, 151), new Color(140, 152, 165) });
            newGD.SetCornerRadius(0f);
            _tabLayout.Background = newGD;
            _validateButton = FindViewById<Button>(Resource.Id.activity_outdoor_summary_validate);
            _shareButton = FindViewById<Button>(Resource.Id.activity_outdoor_summary_share);
            
        }

        private void ShowFits()
        {
            // The session total is the sum of the distribution values; for example, values 3 and 2
            // give 5. It is written into the activity and saved before the notification is built.
            _outdoorActivity.SessionFitPoints = _pointDistribution.Sum(p => p.Value);
            _localStorageManager.SaveActivity(this, _outdoorActivity);
            Notification notification = null;
            string content = "";
            int totalFits = _pointDistribution.Sum(i => i.Value);
            if (totalFits > 0)
            {
                content = $"{_resourceManager.GetString("app_fits_popup_yoursessiongaveyou", _cultureInfo)} {totalFits} FITs. {_resourceManager.GetString("app_fits_popup_tapherefordetails", _cultureInfo)}";
                // The distribution travels through a static field, while the other values travel
                // as intent extras.
                GamificationSessionFits.PointsDictionary = _pointDistribution;
                Intent intent = new Intent(ApplicationContext, typeof(GamificationSessionFits));

                var b = new Bundle();
                b.PutDouble("distance", _outdoorActivity.TotalDistance);
                b.PutInt("kcal", (int)_outdoorActivity.KiloCalories);
                b.PutString("reasonNoFits", _fitManager.ReasonNoFits);
                // The profile is read again from storage, and its stored FIT total is passed as
                // fitsBeforeUpdate.
                int totalFitPoints = _localStorageManager.ReadUserProfile(this).TotalFitPoints;
                b.PutInt("fitsBeforeUpdate", totalFitPoints);
                intent.PutExtras(b);

                // Request code 0 with UpdateCurrent means a later summary reuses this
                // PendingIntent and replaces its extras.
                PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

                notification = new NotificationCompat.Builder(this, "71")
                    .SetContentText(content)
                    .SetContentIntent(pendingIntent)
                    .SetAutoCancel(true)
                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(content))
                    .SetSmallIcon(Resource.Drawable.icon_launcher_icon_white_masked)
                    .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon_launcher_icon_active_color))
                    .SetPriority(NotificationCompat.PriorityMax)
                    .SetVibrate(new long[100])
                    .Build();
            }
            else
            {
                // With no points, ReasonNoFits from FitManager is used as a resource key, and this
                // notification has no tap action.
                content = $"{_resourceManager.GetString("app_fits_popup_yoursessiongaveyounothing", _cultureInfo)} {_resourceManager.GetString(_fitManager.ReasonNoFits, _cultureInfo)}";
                notification = new NotificationCompat.Builder(this, "71")
                .SetContentText(content)
                .SetAutoCancel(true)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(content))
                .SetSmallIcon(Resource.Drawable.icon_launcher_icon_white_masked)
                .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.icon_launcher_icon_active_color))
                .SetPriority(NotificationCompat.PriorityMax)
                .SetVibrate(new long[100])
                .Build();
            }
            // A fixed id makes each new summary notification replace the previous one.
            var notificationId = 1;
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.Notify(notificationId, notification);
        }

        private void GoToHome()
        {
            StartActivity(typeof(Activities.HomeActivity));
        }

        private int CheckIfAllSessionsAreDone()
        {
            var plan = _localStorageManager.GetPlanAsync(this);
            if (plan != null && plan.Trainings.Any())
            {
                var week = plan.Trainings.FirstOrDefault(t => t.Id == _outdoorActivity.TrainingId).TrainingWeekNumber;
                var trainings = plan.Trainings.Where(t => t.TrainingWeekNumber == week).ToList();
                if (trainings.Any())
                {
                    return trainings.Count(t => t.IsDone == false);
                }
                return 0;
            }
            return 10;
        }

        private void InitializeFontTypeFace()
        {
            _fontTypeface = Typeface.CreateFromAsset(Assets, "fonts/Maven Pro Regular.otf");
        }

        private double CalculateCalories()
        {
            // Calories are weight × distance × a factor picked from this table by average speed.
            // Keys are added in ascending order, and the first and last keys serve as the lowest
            // and highest.
            Dictionary<double, double> weightCalDic = new Dictionary<double, double>();
            weightCalDic.Add(6.3, 1.58);
            weightCalDic.Add(7.5, 1.042);
            weightCalDic.Add(8.7, 1.039);
            weightCalDic.Add(9.9, 1.034);
            weightCalDic.Add(11.1, 1.028);
            weightCalDic.Add(12.3, 1.026);
            weightCalDic.Add(13.5, 1.025);
            weightCalDic.Add(14.7, 1.0275);
            weightCalDic.Add(15.9, 1.029);
            weightCalDic.Add(17.1, 1.035);
            weightCalDic.Add(18.3, 1.039);
            weightCalDic.Add(19.5, 1.044);
            weightCalDic.Add(20.7, 1.047);
            weightCalDic.Add(21.9, 1.055);
            weightCalDic.Add(23.1, 1.06);
            weightCalDic.Add(24.000, 1.060);

            double speedKey;
            // Speeds below the lowest key use the first factor, and speeds above the highest use
            // the last; otherwise the largest key not above the speed is taken. Example: 10.5
            // picks key 9.9 and factor 1.034, so weight 70 and distance 5 give 70 × 5 × 1.034 =
            // 361.9.
            if (_outdoorActivity.AverageSpeed < weightCalDic.Keys.First())
            {
                speedKey = weightCalDic.Keys.First();
            }
            else if (_outdoorActivity.AverageSpeed > weightCalDic.Keys.Last())
            {
                speedKey = weightCalDic.Keys.Last();
            }
            else
            {
                speedKey = weightCalDic.Keys.Where(k => k <= _outdoorActivity.AverageSpeed).Max();
            }
            var cals = weightCalDic[speedKey];
            return _user.Weight * _outdoorActivity.TotalDistance * cals;
        }

        /// <summary>
        /// Sums climbs and descents only once altitude has moved at least 0.7 from the last
        /// recorded breakpoint, which filters out small noise. Each recorded step is the difference
        /// from the breakpoint.
        /// </summary>
        public void GetHeightDifference()
        {
            _positiveHeight = new List<double>();
            _negativeHeight = new List<double>();
            // The breakpoint starts at the first point's altitude.
            var lastBreakpoint = 0.0;
            List<LocationPointDTO> locationPoints = _outdoorActivity.LocationPoints;
            if (locationPoints != null)
            {
                // With no points the breakpoint stays 0 and the loop doesn't run; a single point
                // gives nothing to compare.
                lastBreakpoint = locationPoints.Count > 0 ? locationPoints[0].Altitude : 0.0;
                for (int i = 1; i < locationPoints.Count; i++)
                {
                    // The direction comes from comparing neighbouring points, but the size is
                    // measured from the breakpoint; equal altitudes go to the descent check.
                    // Example: 100, 100.5, 101, 100.8, 100.2 records a climb of 1.0 at 101 and a
                    // descent of about 0.8 at 100.2, while the other steps stay under 0.7.
                    if (locationPoints[i - 1].Altitude < locationPoints[i].Altitude)
                    {
                        if (locationPoints[i].Altitude - lastBreakpoint >= 0.7)
                        {
                            _positiveHeight.Add(locationPoints[i].Altitude - lastBreakpoint);
                            lastBreakpoint = locationPoints[i].Altitude;
                        }
                    }
                    else
                    {
                        if (lastBreakpoint - locationPoints[i].Altitude >= 0.7)
                        {
                            _negativeHeight.Add(lastBreakpoint - locationPoints[i].Altitude);
                            lastBreakpoint = locationPoints[i].Altitude;
                        }
                    }
                }
            }
        }

        [SuppressMessage("ReSharper", "StringCompareToIsCultureSpecific")]
        [SuppressMessage("ReSharper", "IdentifierTypo")]
        public void OnInit(OperationResult status)
        {
            // Runs when the engine created in OnCreate finishes starting; on failure no listener
            // is set and nothing is spoken.
            if (status.Equals(OperationResult.Success))
            {
                _speaker.SetOnUtteranceProgressListener(new FreerunSummaryUtteranceProgressListener(this));
                // Speaking depends on the Voice setting. A training test with more than four laps
                // gets the test sentence; otherwise runs longer than one hour include hours, and
                // shorter ones speak only minutes and seconds.
                if (_settings.Voice)
                {
                    if (_outdoorActivity.ActivityType == ActivityType.RunningTrainingTest && _outdoorActivity.Laps.Count > 4)
                    {
                        // The fifth lap's distance is multiplied by 10 for the spoken result. A
                        // test ended before its fifth lap gets the plain summary below.
                        Speak($"{_resourceManager.GetString("app-freeRunSummary-summaryTrainingTestCongrats", _cultureInfo)} {(_outdoorActivity.Laps[4].TotalDistance * 10).ToString("F1")} {_resourceManager.GetString("app-freeRunSummary-summaryTrainingTest", _cultureInfo)}");
                    }
                    else if (_outdoorActivity.TotalDuration > new TimeSpan(1, 0, 0))
                    {
                        Speak($"{_resourceManager.GetString("app-freeRunSummary-summaryText1Congrats", _cultureInfo)} {_user.FirstName} {_resourceManager.GetString("app-freeRunSummary-summaryText1", _cultureInfo)} {_outdoorActivity.TotalDistance.ToString("f2")} {_resourceManager.GetString("app-freeRunSummary-summaryText2", _cultureInfo)} {_outdoorActivity.TotalDuration.Hours} {_resourceManager.GetString("app-summary-freerun-hour", _cultureInfo)} {_outdoorActivity.TotalDuration.Minutes} {_resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)} {_outdoorActivity.TotalDuration.Seconds} {_resourceManager.GetString("app-freeRunSummary-summaryText3", _cultureInfo)} {_outdoorActivity.AverageSpeed.ToString("f1")} {_resourceManager.GetString("app-freeRunSummary-summaryText4", _cultureInfo)}");
                    }
                    else
                    {
                        Speak($"{_resourceManager.GetString("app-freeRunSummary-summaryText1Congrats", _cultureInfo)} {_user.FirstName} {_resourceManager.GetString("app-freeRunSummary-summaryText1", _cultureInfo)} {_outdoorActivity.TotalDistance.ToString("f2")} {_resourceManager.GetString("app-freeRunSummary-summaryText2", _cultureInfo)} {_outdoorActivity.TotalDuration.Minutes} {_resourceManager.GetString("app-tracking-speak-time2", _cultureInfo)} {_outdoorActivity.TotalDuration.Seconds} {_resourceManager.GetString("app-freeRunSummary-summaryText3", _cultureInfo)} {_outdoorActivity.AverageSpeed.ToString("f1")} {_resourceManager.GetString("app-freeRunSummary-summaryText4", _cultureInfo)}");
                    }
                }
            }
        }
    }
}
