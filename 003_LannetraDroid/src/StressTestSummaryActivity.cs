using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Locations;
using Android.Runtime;
using Newtonsoft.Json;
using Android.Support.V7.App;

using LanneTra.Droid.Services;

using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Resources.Strings;
using LanneTra.BLL.Requests;
using LanneTra.BLL.Json;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Fragments;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Graphics;
using System.Globalization;
using Android.OS;
using Android.Support.Design.Widget;

using FragmentManager = Android.Support.V4.App.FragmentManager;
using NotificationCompat = Android.Support.V4.App.NotificationCompat;
using CrashlyticsKit;
using Android.Speech.Tts;
using Android.Media;
using Android.Graphics.Drawables;
using Android.Text.Format;

namespace LanneTra.Droid
{
    /// <summary>
    /// Locked to portrait. The window setup in OnCreate draws content under a transparent status
    /// bar, so the toolbar is padded by the status bar height in InitializeViewComponents.
    /// </summary>
    [Activity(Label = "StressTestSummaryActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class StressTestSummaryActivity : AppCompatActivity, TextToSpeech.IOnInitListener
    {
        private System.Resources.ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        /// <summary>
        /// The activity being summarised, copied from _selectedActivity in OnCreate. The score, the
        /// summary rows, the upload and the share screen all read this same object, and
        /// SaveStressTestAsync writes server values back into it.
        /// </summary>
        private ActivityDTO _outdoorActivity;
        private Typeface _fontTypeface;
        private ViewPager _viewPager;
        private TabLayout _tabLayout;
        private MapTrackingFragment _mapTrackingFragment;
        private LapSummaryFragment _lapSummaryFragment;
        private Android.Support.V7.Widget.Toolbar _toolbar;
        private ListView _detailInfoListView;
        private DetailInfoAdapter _detailInfoAdapter;
        private Button _validateButton;
        private Button _shareButton;
        /// <summary>
        /// Climb segments filled by GetHeightDifference. Each entry is the rise since the last
        /// counted altitude.
        /// </summary>
        private List<double> _positiveHeight;
        /// <summary>
        /// Descent segments filled by GetHeightDifference, stored as positive amounts.
        /// </summary>
        private List<double> _negativeHeight;
        private LocalStorageManager _localStorageManager;
        private IApiRequests _request;
        private UserDTO _user;
        private NetworkConnectionManager _networkConnectionManager;
        /// <summary>
        /// Static, so it outlives this activity instance and is shared with any later one. OnCreate
        /// loads it from local storage only when it is still null. The edit popup and
        /// SaveStressTestAsync then change and send this same object.
        /// </summary>
        public static CoachingPlanRequirementsDTO _requirements;
        private SettingsApp _settings;
        private ThemeManager _themeManager;
        private TextToSpeech _speaker;
        private AudioManager _am;
        /// <summary>
        /// Created by PresentLoadingScreen and dismissed either by LoadPlan (when called with
        /// dismiss set to true) or by the failure branch of SaveStressTestAsync.
        /// </summary>
        private ProgressDialog _progressDialog;
        private PopupWindow _popUpWindow;
        /// <summary>
        /// Anchor view over which the distance edit popup is centred.
        /// </summary>
        private RelativeLayout _relative;
        private CheckBox _hasHeartRatesCheckBox;
        private NumberPicker _heartRateNumberPicker;
        private NumberPicker _distanceNumberPicker;

        /// <summary>
        /// True only when the starting intent carried the string extra "generated" equal to "1".
        /// LeaveSummary uses it to choose between the FIT screen and the upload dialog.
        /// </summary>
        private bool _generated = false;
        /// <summary>
        /// Static hand-over slot: the caller must assign the finished activity here before starting
        /// this activity, because OnCreate reads it without checking for null.
        /// </summary>
        public static ActivityDTO _selectedActivity;
        private Services.FitManager _fitManager;
        /// <summary>
        /// FIT points per category from FitManager.GetFits. ShowFits adds up the values to get the
        /// session total.
        /// </summary>
        private Dictionary<string, int> _pointDistribution;


        // ======Activity Lifecycle Events======

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // ======Settings init lines======
            _settings = SettingsSingleton.GetInstance(this.ApplicationContext).GetSettings();
            // Settings and theme manager are set up before base.OnCreate, together with the window
            // flags and theme below.
            _themeManager = new ThemeManager();

            // ======Get Fits======
            _fitManager = new Services.FitManager(this);

            // ======Change status bar============
            if ((int)Build.VERSION.SdkInt > 19)
            {
                // Above API 19 (KitKat) the layout extends under a transparent status bar.
                // GetStatusBarHeight later pads the toolbar by the bar's height so its content
                // stays visible.
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                // On API 19 and below, a theme is applied instead. SetTheme must run before
                // SetContentView to take effect, which is why this block comes before
                // base.OnCreate and the layout.
                SetTheme(Resource.Style.EnduranceTest);
            }

            base.OnCreate(savedInstanceState);

            Crashlytics.Instance.Log("OnCreateStressTestSummary");
            SetContentView(Resource.Layout.StressTestSummaryLayout);

            // Localised strings are read from this resource manager with the culture chosen by
            // CultureInfoManager. All later GetString calls use this pair.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _request = new JsonApiRequests();
            _networkConnectionManager = new NetworkConnectionManager(this, null);
            // Any other value, or a missing extra, leaves _generated false.
            if (Intent.GetStringExtra("generated") == "1")
            {
                _generated = true;
            }

            _outdoorActivity = _selectedActivity;
            // FIT points are computed once here from the activity. ShowFits and both paths to
            // GamificationSessionFits reuse this dictionary.
            _pointDistribution = _fitManager.GetFits(_outdoorActivity);


            // -------------------------------------------------

            InitializeViewComponents();
            
            // Loads the regular font into _fontTypeface. The shown code does not apply this
            // typeface to any view.
            InitializeFontTypeFace();

            // Initialize Text to Speech
            _speaker = new TextToSpeech(this, this);
            // The audio manager is needed by Speak to request audio focus before each utterance.
            _am = (AudioManager)ApplicationContext.GetSystemService(Context.AudioService);

            // _user must be read before the VMA is assigned below and before
            // InitializeActivityText, which reads both _user.Weight and _user.VMA.
            _user = _localStorageManager.ReadUserProfile(ApplicationContext);
            
            if (_requirements == null)
            {
                // Only filled when no earlier instance set the static field. SaveForLater writes
                // this stored value, so a test kept for later is reloaded here.
                _requirements = JsonConvert.DeserializeObject<CoachingPlanRequirementsDTO>(_localStorageManager.ReadFirstStressTest(ApplicationContext));
            }
            
            // The test's result is read from the lap at index 19 (one lap per item of the session).
            // StressTestService hands over the test segment alone, without laps: its distance is
            // then the test's.
            double distance = _outdoorActivity.Laps.Count > 19 ? _outdoorActivity.Laps[19].TotalDistance : _outdoorActivity.TotalDistance;
            // The VMA estimate is ten times the chosen distance: a distance of 1.25 gives 12.5,
            // shown as "12.50 km/h" in the summary list and spoken as "13".
            double vma = distance * 10;
            // Set only on the in-memory profile. It reaches storage through SaveStressTestAsync or
            // SaveForLater.
            _user.VMA = vma;

            // InitializeViewComponents ran above, after _outdoorActivity was set, so the map and
            // lap fragments are already created from the activity's data.
            InitializeActivityText();
            // Runs after the summary list is built. It saves the activity with its FIT total and
            // posts the notification.
            ShowFits();
            Crashlytics.Instance.Log("OnCreateStressTestSummaryActivity");
        }

        /// <summary>
        /// Stores the FIT total on the activity and saves it, then posts a notification. With no
        /// points, the notification gives the text reason from FitManager and does nothing when
        /// tapped. With points, tapping it opens GamificationSessionFits with the same extras that
        /// LeaveSummary sends.
        /// </summary>
        private void ShowFits()
        {
            // Example: points {A: 10, B: 5} give SessionFitPoints 15 and the "gave you 15 FITs"
            // message.
            _outdoorActivity.SessionFitPoints = _pointDistribution.Sum(p => p.Value);
            _localStorageManager.SaveActivity(this, _outdoorActivity);

            Notification notification = null;
            string message = "";
            int sessionFits = _pointDistribution.Sum(i => i.Value);

            // Initialize and set pending intent for the notification
            if (sessionFits <= 0)
            {
                // IF the player has gained no fits, simply show a message in the notification
                message = $"{_resourceManager.GetString("app_fits_popup_yoursessiongaveyounothing", _cultureInfo)} {_resourceManager.GetString(_fitManager.ReasonNoFits, _cultureInfo)}";
                // Builds the notification on channel id "71" with maximum priority and
                // auto-cancel, so it closes once tapped.
                notification = new NotificationCompat.Builder(this, "71")
                            .SetContentText(message)
                            .SetAutoCancel(true)
                            .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                            .SetSmallIcon(Resource.Drawable.Icon72x72)
                            .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.Icon192x192))
                            .SetPriority((int)NotificationPriority.Max).SetVibrate(new long[100])
                            .Build();
            }
            else
            {
                message = $"{_resourceManager.GetString("app_fits_popup_yoursessiongaveyou", _cultureInfo)} {sessionFits} FITs. {_resourceManager.GetString("app_fits_popup_tapherefordetails", _cultureInfo)}";

                // The points are handed over through a static property rather than the bundle. The
                // target screen reads the dictionary from there.
                GamificationSessionFits.PointsDictionary = _pointDistribution;
                Intent intent = new Intent(ApplicationContext, typeof(GamificationSessionFits));
                Bundle bundle = new Bundle();
                bundle.PutDouble("distance", _outdoorActivity.TotalDistance);
                bundle.PutInt("kcal", (int)_outdoorActivity.KiloCalories);
                bundle.PutString("reasonNoFits", _fitManager.ReasonNoFits);
                // The profile is read fresh from storage to pass the user's FIT total as it stands
                // before this session is applied.
                int fitsBeforeUpdate = _localStorageManager.ReadUserProfile(this).TotalFitPoints;
                bundle.PutInt("fitsBeforeUpdate", fitsBeforeUpdate);
                intent.PutExtras(bundle);
                const int pendingIntentID = 0;
                // With request code 0 and UpdateCurrent, a pending intent already posted for this
                // target keeps its identity but has its extras replaced by these.
                PendingIntent pendingIntent = PendingIntent.GetActivity(this, pendingIntentID, intent, PendingIntentFlags.UpdateCurrent);
                notification = new NotificationCompat.Builder(this, "71")
                            .SetContentText(message)
                            .SetContentIntent(pendingIntent)
                            .SetAutoCancel(true)
                            .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                            .SetSmallIcon(Resource.Drawable.Icon72x72)
                            .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.Icon192x192))
                            .SetPriority((int)NotificationPriority.Max).SetVibrate(new long[100])
                            .Build();
            }

            // A fixed notification id, so a later summary replaces this notification rather than
            // adding a second one.
            int notificationID = 1;
            var manager = (NotificationManager)GetSystemService(NotificationService);
            manager.Notify(notificationID, notification);
        }

        /// <summary>
        /// Stops any speech still playing or queued when the screen is no longer visible. The
        /// engine object itself is kept.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            if (_speaker != null)
            {
                _speaker.Stop();
            }
        }

        /// <summary>
        /// Reads the platform's "status_bar_height" dimension in pixels. It returns 0 when the
        /// identifier is not found, which leaves the toolbar unpadded.
        /// </summary>
        public int GetStatusBarHeight()
        {
            var result = 0;
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// The activity is saved as temporary JSON and also passed through ShareActivity's static
        /// field before that screen is opened.
        /// </summary>
        private void ShowSharePopUp()
        {
            _localStorageManager.SaveActivityTemp(this, JsonConvert.SerializeObject(_outdoorActivity));
            ShareActivity._selectedActivity = _outdoorActivity;
            StartActivity(typeof(ShareActivity));
        }

        /// <summary>
        /// Falls back to the home screen. It is used when loading the plan fails, when there is no
        /// connection, and after SaveForLater.
        /// </summary>
        private void GoToTracking()
        {
            StartActivity(typeof(Activities.HomeActivity));
        }

        /// <summary>
        /// Builds the rows of the detail list in a fixed order: duration, average speed, distance,
        /// calories, maximum and average heart rate, then estimated VMA. Missing data shows "-"
        /// instead of a value.
        /// </summary>
        private void InitializeActivityText()
        {
            List<SummaryItemDTO> summaryItems = new List<SummaryItemDTO>();
            // Adding the duration to DateTime.MinValue turns it into a clock time, so the HH, mm
            // and ss format specifiers can print it.
            DateTime time = DateTime.MinValue + _outdoorActivity.TotalDuration;

            // duration
            if (_outdoorActivity.TotalDuration.Hours != 0) // durationHour != 0 -> xx:xx:xx
            {
                // Example: 1 h 5 min 9 s gives "01:05:09". Only the Hours component is tested, so
                // any whole days in the duration are not shown.
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), string.Format("{0:HH}:{0:mm}:{0:ss}", time)));
            }
            else  // durationHour == 0 -> xx:xx
            {
                // Example: 4 min 30 s gives "04:30".
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-duration", _cultureInfo), string.Format("{0:mm}:{0:ss}", time)));
            }

            // avgSpeed
            summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-averageSpeed", _cultureInfo), string.Format("{0}km/h", _outdoorActivity.AverageSpeed.ToString("F2"))));
            // totaldistance
            summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-totalDistance", _cultureInfo), string.Format("{0}km", _outdoorActivity.TotalDistance.ToString("F2"))));
            // calories
            if (_user.Weight != 0)
            {
                // Calories are computed from the speed table, the user's weight and the distance,
                // rather than read from KiloCalories. A weight of 0 skips the calculation and
                // shows "-".
                double kcal = CalculateCalories();
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), (kcal).ToString("F0")));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-calories", _cultureInfo), "-"));
            }
            // heartrates
            if (_outdoorActivity.HeartRates != null && _outdoorActivity.HeartRates.Any())
            {
                // The "###" format prints whole numbers with no leading zeros: a maximum of 184
                // prints "184".
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), _outdoorActivity.HeartRates.Max(r => r.HeartRate).ToString("###")));
                // Average is rounded by the format: 152.6 prints "153".
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), _outdoorActivity.HeartRates.Average(r => r.HeartRate).ToString("###")));
            }
            else
            {
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-maxHeartrate", _cultureInfo), "-"));
                summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-averageHeartrate", _cultureInfo), "-"));
            }

            // Estimated VMA
            summaryItems.Add(new SummaryItemDTO(_resourceManager.GetString("app-summary-estimatedVMA", _cultureInfo), $"{_user.VMA.ToString("F2")} km/h"));

            // The list view is bound to a new adapter each time the method runs.
            _detailInfoAdapter = new DetailInfoAdapter(this, summaryItems);
            _detailInfoListView.Adapter = _detailInfoAdapter;
        }

        // // // Adapter for activity's tab layout

        public void SetupViewPager(ViewPager viewPager)
        {
            // Fragments and titles are paired by position: the first fragment gets the "Map" tab
            // and the second gets "Lap". The tab layout reads these titles once it is set up with
            // the pager.
            List<Android.Support.V4.App.Fragment> fragments = new List<Android.Support.V4.App.Fragment>();
            Java.Lang.ICharSequence[] titles = Android.Runtime.CharSequence.ArrayFromStringArray(new string[]
            {
                "Map",
                "Lap"
            });
            // Both fragments come from InitializeViewComponents, which creates them only when
            // _outdoorActivity is set.
            fragments.Add(_mapTrackingFragment);
            fragments.Add(_lapSummaryFragment);

            // Uses the support fragment manager, since the fragments are support-library
            // fragments.
            ViewPagerAdapter adapter = new ViewPagerAdapter(SupportFragmentManager, fragments, titles);
            viewPager.Adapter = adapter;
        }

        /// <summary>
        /// Altitude changes count only once they move at least 0.7 m away from the last altitude
        /// that was counted. This keeps GPS jitter out of the climb and descent totals. The
        /// reference starts at the first point's altitude.
        /// </summary>
        public void GetHeightDifference()
        {
            // Both lists are recreated, so each call starts from empty totals.
            _positiveHeight = new List<double>();
            _negativeHeight = new List<double>();

            // With no location points, or a single point, both lists stay empty.
            double lastAltitude = 0;

            if (_outdoorActivity.LocationPoints != null)
            {
                // Example trace for altitudes 100, 100.4, 100.9, 100.5, 99.9: the reference starts
                // at 100, the rise to 100.4 is ignored, 100.9 adds 0.9 and becomes the reference,
                // 100.5 is ignored, and 99.9 adds 1.0 to the descents.
                lastAltitude = _outdoorActivity.LocationPoints.Count > 0 ? _outdoorActivity.LocationPoints[0].Altitude : 0;
                for (int i = 1; i < _outdoorActivity.LocationPoints.Count; i++)
                {
                    // Going Up
                    if (_outdoorActivity.LocationPoints[i - 1].Altitude < _outdoorActivity.LocationPoints[i].Altitude)
                    {
                        if ((_outdoorActivity.LocationPoints[i].Altitude - lastAltitude) >= 0.7)
                        {
                            // What is stored is the distance from the last counted altitude.
                            _positiveHeight.Add(_outdoorActivity.LocationPoints[i].Altitude - lastAltitude);
                            lastAltitude = _outdoorActivity.LocationPoints[i].Altitude;
                        }
                    }
                    // Going Down
                    else
                    {
                        // Equal consecutive altitudes also land in this branch. They count only if
                        // the point lies at least 0.7 below the reference.
                        if ((lastAltitude - _outdoorActivity.LocationPoints[i].Altitude) >= 0.7)
                        {
                            _negativeHeight.Add(lastAltitude - _outdoorActivity.LocationPoints[i].Altitude);
                            lastAltitude = _outdoorActivity.LocationPoints[i].Altitude;
                        }
                    }
                }
            }
        }

        // // // Initialize views & menu button listeners

        private void InitializeViewComponents()
        {
            // Set Activity's Fragments Layout
            if (_outdoorActivity != null)
            {
                // Fragments are built only when an activity is present. They take the location
                // points and laps as they stand at this moment.
                _mapTrackingFragment = new MapTrackingFragment(false, true, _outdoorActivity.LocationPoints, false);
                _lapSummaryFragment = new LapSummaryFragment(_outdoorActivity.Laps);
            }

            // Setup Layout Components
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.stressTestToolbar);
            // Views must be looked up after SetContentView in OnCreate, which is the case since
            // this method runs later.
            _detailInfoListView = FindViewById<ListView>(Resource.Id.enduranceTestDetailListView);

            // ------------------ Set layout with status bar -------------------
            // Set Toolbar with status bar
            int statusHeight = GetStatusBarHeight();
            // Adds the status bar height to both the top padding and the height of the toolbar.
            // Example: with a 72 px status bar, a 168 px toolbar grows to 240 px, and its content
            // moves down by 72 px, below the transparent bar.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            var layoutParams = _toolbar.LayoutParameters;
            layoutParams.Height += statusHeight;
            _toolbar.LayoutParameters = layoutParams;
            // -----------------------------------------------------------------

            _toolbar.Title = _resourceManager.GetString("app-freeRunSummary-title", _cultureInfo);
            // The toolbar becomes the action bar, which makes OnCreateOptionsMenu inflate its menu
            // into it.
            SetSupportActionBar(_toolbar);
            // Vertical gradient for the toolbar. Its bottom colour matches the top colour of the
            // tab layout gradient below, so the two blend.
            GradientDrawable gd = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { new Color(53, 96, 139), new Color(94, 122, 151) });
            gd.SetCornerRadius(0f);
            _toolbar.Background = gd;


            _viewPager = FindViewById<ViewPager>(Resource.Id.enduranceTestTabContainer);
            // The adapter has to be on the pager before SetupWithViewPager, which builds the tabs
            // from the adapter's titles.
            SetupViewPager(_viewPager);
            _tabLayout = FindViewById<TabLayout>(Resource.Id.enduranceTestTabLayout);
            _tabLayout.SetupWithViewPager(_viewPager);

            GradientDrawable gd1 = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { new Color(94, 122, 151), new Color(140, 152, 165) });
            gd1.SetCornerRadius(0f);
            _tabLayout.Background = gd1;

            // Setup Share and Validate Buttons
            _validateButton = FindViewById<Button>(Resource.Id.enduranceTestValidateButton);
            _shareButton = FindViewById<Button>(Resource.Id.enduranceTestShareButton);
            // Looked up here so ShowEditPopUp has an anchor view for its popup.
            _relative = FindViewById<RelativeLayout>(Resource.Id.stressTestRelativeLayout);
        }

        /// <summary>
        /// Returns kilocalories as the table's factor × weight × distance. The factor is chosen
        /// from the average speed: below the first key the first row is used, above the last key
        /// the last row, and otherwise the largest key strictly below the speed.
        /// </summary>
        private double CalculateCalories()
        {
            // The keys are added in rising order from 6.3 to 24.0, and the First and Last calls
            // below take the two ends of that order.
            Dictionary<double, double> caloriesByKm = new Dictionary<double, double>();
            caloriesByKm.Add(6.3, 1.58);
            caloriesByKm.Add(7.5, 1.042);
            caloriesByKm.Add(8.7, 1.039);
            caloriesByKm.Add(9.9, 1.034);
            caloriesByKm.Add(11.1, 1.028);
            caloriesByKm.Add(12.3, 1.026);
            caloriesByKm.Add(13.5, 1.025);
            caloriesByKm.Add(14.7, 1.0275);
            caloriesByKm.Add(15.9, 1.029);
            caloriesByKm.Add(17.1, 1.035);
            caloriesByKm.Add(18.3, 1.039);
            caloriesByKm.Add(19.5, 1.044);
            caloriesByKm.Add(20.7, 1.047);
            caloriesByKm.Add(21.9, 1.055);
            caloriesByKm.Add(23.1, 1.06);
            caloriesByKm.Add(24.0, 1.060);

            double speedKey;

            if (_outdoorActivity.AverageSpeed < caloriesByKm.Keys.First())
            {
                speedKey = caloriesByKm.Keys.First();
            }
            else if (_outdoorActivity.AverageSpeed > caloriesByKm.Keys.Last())
            {
                speedKey = caloriesByKm.Keys.Last();
            }
            else
            {
                // Example: a speed of 10.0 picks key 9.9 (1.034). At 70 kg over 5 km that gives
                // 1.034 × 70 × 5 = 361.9, shown as "362". A speed of exactly 12.3 uses the 11.1
                // row, because the comparison is strict.
                speedKey = caloriesByKm.Keys.Where(k => k < _outdoorActivity.AverageSpeed).Max();
            }

            double kcalPerKgPerKm = caloriesByKm[speedKey];
            return kcalPerKgPerKm * _user.Weight * _outdoorActivity.TotalDistance;
        }

        // // // Layout Behaviour

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Menu titles are set from the localised resources after inflation, replacing the
            // titles given in the menu resource.
            MenuInflater.Inflate(Resource.Menu.endurance_summary_menu, menu);

            menu.FindItem(Resource.Id.enduranceTestValidateMenuButton).SetTitle(_resourceManager.GetString("app-validate", _cultureInfo));
            menu.FindItem(Resource.Id.enduranceTestShareMenuButton).SetTitle(_resourceManager.GetString("app-history-share", _cultureInfo));
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Returning true for the two known items marks them as handled. Other items go to the
            // base class.
            int id = item.ItemId;

            if (id == Resource.Id.enduranceTestShareMenuButton)
            {
                ShowSharePopUp();
                return true;
            }
            else if (id == Resource.Id.enduranceTestValidateMenuButton)
            {
                LeaveSummary();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Validate action. A generated test goes straight to the FIT details screen. Otherwise the
        /// user chooses between building the plan now (SaveStressTestAsync) and keeping the test
        /// for later (SaveForLater).
        /// </summary>
        public async Task LeaveSummary()
        {

            // Only let the user continue if stress test was generated.
            if (_generated)
            {
                // This bundle matches the one in ShowFits, plus the activity type.
                GamificationSessionFits.PointsDictionary = _pointDistribution;
                Intent intent = new Intent(ApplicationContext, typeof(GamificationSessionFits));
                Bundle bundle = new Bundle();
                bundle.PutDouble("distance", _outdoorActivity.TotalDistance);
                bundle.PutInt("kcal", (int)_outdoorActivity.KiloCalories);
                bundle.PutInt("activityType", (int)_outdoorActivity.ActivityType);
                bundle.PutString("reasonNoFits", _fitManager.ReasonNoFits);
                bundle.PutInt("fitsBeforeUpdate", _localStorageManager.ReadUserProfile(this).TotalFitPoints);
                intent.PutExtras(bundle);
                StartActivity(intent);
            }
            else
            {
                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.alertDialogTheme);
                builder.SetMessage(
                    _resourceManager.GetString("app-stress-generateLaterProposal", _cultureInfo))
                    .SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetPositiveButton(_resourceManager.GetString("app-subscription-buildNow", _cultureInfo), async delegate { SaveStressTestAsync(); })
                    .SetNegativeButton(_resourceManager.GetString("app-subscription-later", _cultureInfo), delegate { SaveForLater(); });
                builder.Create().Show();
            }
        }

        /// <summary>
        /// Passes the flag through to LoadPlan. It is true only on the path where
        /// PresentLoadingScreen has created the progress dialog.
        /// </summary>
        private void GoToPlan(bool dismiss)
        {
            LoadPlan(dismiss);
        }

        /// <summary>
        /// Fetches the generated plan with the stored token and saves it as JSON, then opens the
        /// day training screen. When there is no connection or any exception occurs, it opens the
        /// home screen instead.
        /// </summary>
        private async Task LoadPlan(bool dismiss)
        {
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    SubCycleDTO plan = await _request.RequestGeneratedPlanV2Async(_localStorageManager.ReadToken(ApplicationContext));
                    _localStorageManager.SavePlan(this, JsonManager.ObjectToStringJson(plan));

                    if (dismiss)
                    {
                        // The dialog is dismissed only after the plan has been fetched and saved,
                        // so it stays up for the whole upload and download sequence.
                        _progressDialog.Dismiss();
                    }

                    Intent intent = new Intent(ApplicationContext, typeof(Activities.DayTrainingActivity));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                    GoToTracking();
                }
            }
            else
            {
                GoToTracking();
            }
        }

        private void InitializeFontTypeFace()
        {
            _fontTypeface = Typeface.CreateFromAsset(Assets, "fonts/Maven Pro Regular.otf");
        }

        /// <summary>
        /// Shows an indeterminate progress dialog that the user sees during upload. The instance is
        /// kept so later steps can dismiss it.
        /// </summary>
        private void PresentLoadingScreen()
        {
            // Show loading overlay
            _progressDialog = new ProgressDialog(this, Resource.Style.alertDialogTheme);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.SetMessage(_resourceManager.GetString("app-stress-sendingData", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
        }

        /// <summary>
        /// Uploads the test and requests a coaching plan. The steps are: send the activity and copy
        /// the server id and FIT points into it; save it as synced; generate the plan from
        /// _requirements; mark the profile as having a plan and save it; delete the stored test and
        /// requirements; then load the plan. Any exception shows the same build-now-or-later
        /// dialog, and its positive button calls this method again.
        /// </summary>
        private async void SaveStressTestAsync()
        {
            Crashlytics.Instance.Log("OnGenerateFirstStressTest");
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                PresentLoadingScreen();
                var token = _localStorageManager.ReadToken(ApplicationContext);

                try
                {
                    ActivityDTO response = await RequestsSingleton.Instance.SendActivity(this, JsonConvert.SerializeObject(_outdoorActivity));
                    // Copied back before saving, so the stored activity carries the server id and
                    // FIT points.
                    _outdoorActivity.Id = response.Id;
                    _outdoorActivity.SessionFitPoints = response.SessionFitPoints;
                    // Once set, the flag persists even when a later step fails. SaveForLater then
                    // skips saving the profile.
                    _outdoorActivity.IsSynced = true;
                    _localStorageManager.SaveActivity(ApplicationContext, _outdoorActivity);

                    await _request.GeneratePlanAsync(token, _requirements);
                    _user.HasCoachingPlan = true;
                    _localStorageManager.SaveProfile(ApplicationContext, _user);
                    // Removed only after the plan has been generated. On failure, the stored test
                    // stays available for a retry.
                    _localStorageManager.DeleteFirstStressTest(ApplicationContext);
                    _localStorageManager.DeleteRequirements(this);

                    // The analytics call is given the test distance multiplied by ten, as in the
                    // VMA estimate.
                    AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", _requirements.TestDistance*10, true, true);

                    GoToPlan(true);
                }
                catch (Exception generatePlanException)
                {
                    AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", _requirements.TestDistance * 10, false, true);

                    Crashlytics.Instance.RecordException(generatePlanException);
                    Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.alertDialogTheme);
                    builder.SetMessage(
                        _resourceManager.GetString("app-stress-generateLaterProposal", _cultureInfo))
                        .SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                        .SetPositiveButton(_resourceManager.GetString("app-subscription-buildNow", _cultureInfo), async delegate { SaveStressTestAsync(); })
                        .SetNegativeButton(_resourceManager.GetString("app-subscription-later", _cultureInfo), delegate { SaveForLater(); });
                    var alertDialog = builder.Create();

                    // The loading dialog is closed before the retry dialog is shown, so the two
                    // never stack.
                    _progressDialog.Dismiss();
                    alertDialog.Show();
                }
            }
            else
            {
                // Offline: no loading dialog has been shown. The attempt is logged as failed and
                // the same choice is offered.
                AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", _requirements.TestDistance * 10, false,  true);

                Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.alertDialogTheme);
                builder.SetMessage(
                    _resourceManager.GetString("app-stress-generateLaterProposal", _cultureInfo))
                    .SetTitle(_resourceManager.GetString("app-caution", _cultureInfo))
                    .SetPositiveButton(_resourceManager.GetString("app-subscription-buildNow", _cultureInfo), async delegate { SaveStressTestAsync(); })
                    .SetNegativeButton(_resourceManager.GetString("app-subscription-later", _cultureInfo), delegate { SaveForLater(); });
                builder.Create().Show();
            }
        }

        /// <summary>
        /// True when the user has at least one subscription whose EndsOn is now or later in local
        /// time. A null user or an empty list gives false.
        /// </summary>
        private bool VerifySubsription()
        {
            if (_user != null)
            {
                if (_user.Subscriptions != null && _user.Subscriptions.Any())
                {
                    var activeSubscription = _user.Subscriptions.FirstOrDefault(s => s.EndsOn >= DateTime.Now);
                    return activeSubscription != null;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;

            }
        }

        /// <summary>
        /// Keeps the test for a later attempt. The profile, which carries the VMA set in OnCreate,
        /// is saved only when the activity has not been synced. The requirements are stored as the
        /// first stress test, which OnCreate reads back when _requirements is null. Then the home
        /// screen opens.
        /// </summary>
        private void SaveForLater()
        {
            if (!_outdoorActivity.IsSynced)
            {
                _localStorageManager.SaveProfile(ApplicationContext, _user);
            }
            _localStorageManager.SaveFirstStressTest(ApplicationContext, _requirements);
            GoToTracking();
        }

        private void ResetLayout()
        {
        }

        // // // Text to Speech (TTS)

        public void OnInit(OperationResult status)
        {
            // Called by the text-to-speech engine once it is ready. It reads _user and its VMA,
            // which OnCreate assigns after creating the engine.
            if (status.Equals(OperationResult.Success))
            {
                _speaker.SetOnUtteranceProgressListener(new StressTestUtteranceProgressListener(this));
                // The VMA is spoken with no decimals: 12.7 is read as "13".
                string text = $"{_resourceManager.GetString("app-stress-speak-endTestPartOne", _cultureInfo)} {_user.VMA.ToString("0")}";
                Speak(text);
                // Both parts are queued with QueueMode.Add in Speak, so the second part plays
                // after the first.
                Speak(_resourceManager.GetString("app-stress-speak-endTestPartTwo", _cultureInfo));
            }
            else
            {
                // On failure, a console line is written and nothing is spoken.
                System.Console.WriteLine("was quiet");
            }
        }

        /// <summary>
        /// Speaks only if transient, duck-allowed focus on the music stream is granted. Otherwise
        /// the text is dropped. Each call requests focus again and sets the engine's language from
        /// the culture's two-letter code.
        /// </summary>
        public void Speak(string text)
        {
            if (_am.RequestAudioFocus(null, Stream.Music, AudioFocus.GainTransientMayDuck) == AudioFocusRequest.Granted)
            {
                var map = new Dictionary<string, string>();
                // The same utterance id is used for every call. The progress listener receives
                // this id.
                map.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");

                var locale = new Java.Util.Locale(_cultureInfo.TwoLetterISOLanguageName);
                _speaker.SetLanguage(locale);
                _speaker.Speak(text, QueueMode.Add, map);
            }
        }

        /// <summary>
        /// Releases focus with a null listener, matching the null listener passed when focus was
        /// requested in Speak.
        /// </summary>
        public void AbandonAudioFocus()
        {
            _am.AbandonAudioFocus(null);
        }

        /// <summary>
        /// Shows a full-screen popup for entering the test distance and, optionally, a maximum
        /// heart rate. The picker range depends on the plan level. Its generate button starts the
        /// same upload as the dialog.
        /// </summary>
        private void ShowEditPopUp()
        {
            View popUpView = LayoutInflater.Inflate(Resource.Layout.DistanceEditLayout, null); // inflating popup layout
            // Match-parent size in both directions makes the popup cover the screen.
            _popUpWindow = new PopupWindow(popUpView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                // The Elevation property exists only from Lollipop (API 21), hence the version
                // check.
                _popUpWindow.Elevation = 5.0f;
            }

            ImageView closeButton = popUpView.FindViewById<ImageView>(Resource.Id.closeButton);
            closeButton.Click += closeImageView_Click;

            TextView titleTextView = popUpView.FindViewById<TextView>(Resource.Id.titleTextView);
            TextView editTextView = popUpView.FindViewById<TextView>(Resource.Id.editTextView);
            _distanceNumberPicker = popUpView.FindViewById<NumberPicker>(Resource.Id.distanceNumberPicker);
            TextView distanceTextView = popUpView.FindViewById<TextView>(Resource.Id.distanceTextView);

            _hasHeartRatesCheckBox = popUpView.FindViewById<CheckBox>(Resource.Id.hasHeartRatesCheckBox);
            _heartRateNumberPicker = popUpView.FindViewById<NumberPicker>(Resource.Id.heartRateNumberPicker);
            TextView heartRateTextView = popUpView.FindViewById<TextView>(Resource.Id.heartRateTextView);

            LinearLayout buttonsLayout = popUpView.FindViewById<LinearLayout>(Resource.Id.buttonsLayout);
            Button generateButton = popUpView.FindViewById<Button>(Resource.Id.generateButton);
            generateButton.Click += generateButton_Click;

            Typeface roboto_bold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface roboto_regular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface roboto_light = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            titleTextView.Typeface = roboto_bold;
            editTextView.Typeface = roboto_regular;
            distanceTextView.Typeface = roboto_regular;
            heartRateTextView.Typeface = roboto_regular;
            generateButton.Typeface = roboto_bold;
            _hasHeartRatesCheckBox.Typeface = roboto_regular;

            // Styled before the ranges are set. The styling uses reflection and silently keeps the
            // default look when it fails.
            UpdateNumberPickerStyle(_heartRateNumberPicker);
            UpdateNumberPickerStyle(_distanceNumberPicker);

            // Beginners get 350–1500 with a default of 600. Every other level gets 600–2500 with a
            // default of 1000.
            if (_requirements.CoachingPlanLevel == CoachingPlanLevel.Beginner)
            {
                _distanceNumberPicker.MaxValue = 1500;
                _distanceNumberPicker.MinValue = 350;
                _distanceNumberPicker.Value = 600;
            }
            else
            {
                _distanceNumberPicker.MaxValue = 2500;
                _distanceNumberPicker.MinValue = 600;
                _distanceNumberPicker.Value = 1000;
            }

            // Heart rate runs from 150 to 220 with a default of 170. It is only used when the
            // checkbox is ticked, and the checkbox starts unticked.
            _heartRateNumberPicker.MaxValue = 220;
            _heartRateNumberPicker.MinValue = 150;
            _heartRateNumberPicker.Value = 170;

            _hasHeartRatesCheckBox.Checked = false;

            // The popup must be showing before its window parameters can be changed to dim what
            // lies behind it.
            _popUpWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

            IWindowManager wm = GetSystemService(Context.WindowService).JavaCast<IWindowManager>();

            try
            {
                // The popup's content is hosted in a parent container. Dimming is applied to that
                // parent's window parameters, with 0.8 darkness.
                var parent = _popUpWindow.ContentView.Parent as View;
                var param = parent.LayoutParameters as WindowManagerLayoutParams;
                param.Flags = WindowManagerFlags.DimBehind;
                param.DimAmount = 0.8f;
                wm.UpdateViewLayout(parent, param);

            }
            catch (Exception e)
            {
                // When the parent lookup or cast fails, the same dim settings are applied to the
                // content view's own parameters instead.
                var param = popUpView.LayoutParameters as WindowManagerLayoutParams;
                param.Flags = WindowManagerFlags.DimBehind;
                param.DimAmount = 0.8f;
                wm.UpdateViewLayout(popUpView, param);
            }

        }

        /// <summary>
        /// Copies the picker values into the shared _requirements and starts the upload. Example:
        /// with the checkbox ticked and 180 picked, the maximum is 180 and the average 170.
        /// Unticked, both heart-rate fields keep their earlier values.
        /// </summary>
        private void generateButton_Click(object sender, EventArgs e)
        {
            _requirements.TestDistance = _distanceNumberPicker.Value;
            if (_hasHeartRatesCheckBox.Checked)
            {
                _requirements.TestMaximumHeartRate = _heartRateNumberPicker.Value;
                _requirements.TestAverageHeartRate = _heartRateNumberPicker.Value - 10;
            }

            SaveStressTestAsync();

        }

        private void closeImageView_Click(object sender, EventArgs e)
        {
            _popUpWindow.Dismiss();
        }

        /// <summary>
        /// Restyles a NumberPicker through Java reflection on its private fields
        /// "mSelectionDivider" and "mSelectorWheelPaint". The divider becomes transparent, and the
        /// wheel paint and the EditText child get white text in the given size. Exceptions are
        /// swallowed for each child, so the picker simply keeps the parts that could not be
        /// changed.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 22)
        {
            if (picker == null)
                return;

            int count = picker.ChildCount;
            for (int i = 0; i < count; i++)
            {
                try
                {
                    // The field lookup uses the picker's own class, so it finds only fields
                    // declared directly on that class.
                    var selectionDividerField = Java.Lang.Class.FromType(picker.GetType()).GetDeclaredField("mSelectionDivider");
                    selectionDividerField.Accessible = true;
                    ColorDrawable colorDrawable = new ColorDrawable(new Color(255, 255, 255, 0));
                    selectionDividerField.Set(picker, colorDrawable);

                    var childAt = picker.GetChildAt(i);
                    if (childAt is EditText)
                    {
                        var paintField = Java.Lang.Class.FromType(picker.GetType()).GetDeclaredField("mSelectorWheelPaint");
                        paintField.Accessible = true;
                        Color newColor = new Color(255, 255, 255);
                        Typeface roboto_regular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

                        Android.Graphics.Paint paint = (Android.Graphics.Paint)paintField.Get(picker);
                        // Converts sp to pixels for the paint: 22 sp at a scaled density of 3.0
                        // gives 66 px.
                        var text_size = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
                        ((Paint)paint).TextSize = text_size;
                        ((Paint)paint).SetTypeface(roboto_regular);
                        ((Paint)paint).Color = newColor;

                        EditText npEdittext = (EditText)childAt;
                        // The EditText takes its size in sp directly, so it matches the wheel
                        // paint set above.
                        npEdittext.SetTextSize(ComplexUnitType.Sp, textSizeSp);
                        npEdittext.SetTextColor(newColor);
                        npEdittext.Typeface = roboto_regular;
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
    }
}
