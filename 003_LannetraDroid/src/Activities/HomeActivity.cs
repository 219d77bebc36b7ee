/*
 * Drives the home screen: it builds a dashboard of tappable tiles, fills them from the signed-in
 * user's profile, and sends each tap to another screen, often after checking the subscription, the
 * coaching plan or locally stored test data. OnCreate wires views, fonts and texts once, then a
 * global-layout callback acts on notification extras carried by the launching intent. OnResume
 * first paints the tiles from the locally stored profile, then starts a network refresh through
 * LoadUser, which re-runs the same tile loaders when it finishes. The fields _user,
 * _progressDialog and _token are shared by many handlers, so a progress dialog shown by a click
 * handler is dismissed later by the async method that handler starts. OnStart tries to reconnect a
 * Bluetooth LE heart-rate belt and streams its readings into a text view while the screen is in
 * the foreground.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using LanneTra.BLL.Json;
using LanneTra.BLL.Requests;
using Lannetra.Droid.Models;
using LanneTra.Droid.Services;
using Newtonsoft.Json;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using Org.Json;
using System.Threading.Tasks;
using Android.Support.Design.Widget;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Extensions;
using System.Text;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions;
using Android.Graphics;
using Plugin.BLE;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.BLE.Abstractions.Exceptions;
using Lannetra.Droid;
using DrariZo.Models.DTO;
using DrariZo.Models;
using DrariZo.Models.Enums;
using Java.IO;
using CrashlyticsKit;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Portrait-only home screen. Most work is split between lifecycle callbacks, tile click
    /// handlers and the async loaders they start, all sharing the fields declared below.
    /// </summary>
    [Activity(Label = "HomeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class HomeActivity : AppCompatActivity
    {
        //Android
        private BottomSheetDialog _bottomSheetDialog;
        
        //ImageView
        private ImageView _profilePictureImageView;

        //TextViews
        private TextView _profileNameTextView;
        /// <summary>
        /// Shows the rank label chosen in LoadFitsModule from the user's total fit points.
        /// </summary>
        private TextView _fitsTextView;

        //RelativeLayouts
        private RelativeLayout _fitsRelative;

        //ImageButtons
        private ImageButton _settingsImageButton;

        //Linears
        private LinearLayout _hasNoPlanLinear;
        /// <summary>
        /// Visible by default; HighlightTrainingProgram hides it and shows _hasNoPlanLinear for
        /// users with neither a coaching plan nor a VMA value.
        /// </summary>
        private LinearLayout _hasPlanLinear;

        //intermediate big coaching plan Layout
        private LinearLayout _bigCoachingPlanlinear;
        private TextView _bigCoachingPlanTitleTextView;
        private TextView _bigCoachingPlanSubtitleTextView;
        
        //freerun 1 Layout
        private LinearLayout _freeRun1Linear;
        private TextView _freeRun1TitleTextView;
        private TextView _freeRun1SubtitleTextView;

        //history 1 Layout
        private LinearLayout _history1Linear;
        private TextView _history1TitleTextView;
        private TextView _history1ValueTextView;
        private TextView _history1SubtitleTextView;

        // training plan Layout
        private LinearLayout _trainingProgramLinear;
        private TextView _trainingProgramTitleTextView;
        /// <summary>
        /// Holds the count of unfinished sessions in the current plan week, computed in
        /// LoadPlanModule; "0" when there is no plan or no matching week.
        /// </summary>
        private TextView _trainingProgramValueTextView;
        private TextView _trainingProgramSubtitleTextView;

        //history 2 Layout
        private LinearLayout _history2Linear;
        private TextView _history2TitleTextView;
        private TextView _history2ValueTextView;
        private TextView _history2SubtitleTextView;

        //demand test Layout
        private LinearLayout _onDemandTestLinear;
        private TextView _onDemandTestTitleTextView;
        private TextView _onDemandTestSubtitleTextView;

        //level with test layout
        private LinearLayout _vmaLinear;
        private TextView _vmaTitleTextView;
        /// <summary>
        /// Shows the user's VMA with one decimal, or "0" when it is zero.
        /// </summary>
        private TextView _vmaValueTextView;
        private TextView _vmaSubtitleTextView;

        //freerun 2 Layout
        private LinearLayout _freeRun2Linear;
        private TextView _freeRun2TitleTextView;
        private TextView _freeRun2SubtitleTextView;

        //performance prediction Layout
        private LinearLayout _performancePredictionLinear;
        private TextView _performancePredictionTitleTextView;
        private TextView _performancePredictionSubtitleTextView;

        //race Layout
        private LinearLayout _raceLinear;
        private TextView _raceTitleTextView;
        private TextView _raceSubtitleTextView;

        //Subscription Layout
        private LinearLayout _subscriptionLinear;
        private TextView _subscriptionTitleTextView;
        /// <summary>
        /// Despite the layout name, this shows the user's total fit points, set in LoadFitsModule.
        /// </summary>
        private TextView _subscriptionSubtitleTextView;
        /// <summary>
        /// Shows the number of activities not yet synced, in parentheses, or stays empty when there
        /// are none.
        /// </summary>
        private TextView _subscriptionSubtitle2TextView;
        
        //Bluetooth belt
        private ImageButton _hrmImageButton;
        /// <summary>
        /// Receives live heart-rate text from the belt; cleared on every OnResume until a new
        /// reading arrives.
        /// </summary>
        private TextView _hrmTextView;
        
        private ResourceManager _resourceManager;
        /// <summary>
        /// Every localized lookup in this class passes this culture, so texts follow the result of
        /// DetermineCulture rather than the raw thread culture.
        /// </summary>
        private CultureInfo _cultureInfo;
        private LocalStorageManager _localStorageManager;

        /// <summary>
        /// API client used for the profile, plans, predictions and plan generation.
        /// </summary>
        private IApiRequests _request;
        /// <summary>
        /// Replaced by LoadOfflineUser and LoadUser; can be null when no profile is stored and the
        /// network fetch fails, which is why several checks test it first.
        /// </summary>
        private UserDTO _user;
        /// <summary>
        /// Each flow creates a new dialog and overwrites this field, and the async methods dismiss
        /// whatever dialog the field holds when they finish.
        /// </summary>
        private ProgressDialog _progressDialog;
        private NetworkConnectionManager _networkConnectionManager;
        /// <summary>
        /// Read once in OnCreate; LoadUser and LoadOnDemandTest read the token from storage again
        /// instead of using this copy.
        /// </summary>
        private string _token;
        
        /// <summary>
        /// Set to the most recently created HomeActivity at the start of OnCreate.
        /// </summary>
        public static HomeActivity instance;
        /// <summary>
        /// Bluetooth LE adapter, fetched in InitializeBluetoothBelt on every OnStart.
        /// </summary>
        private Plugin.BLE.Abstractions.Contracts.IAdapter _adapter;

        /// <summary>
        /// Heart-rate characteristic whose notifications feed UpdateHeartrateData; replaced on each
        /// successful service lookup.
        /// </summary>
        ICharacteristic _hrChar = null;
        ICharacteristic _batChar = null;

        /// <summary>
        /// True between OnPause and OnResume; UpdateHeartrateData skips UI writes while it is set.
        /// </summary>
        private bool _isBackground;

        TrainingManager _trainingManager;
        
        /// <summary>
        /// Started from LoadUser after each profile load to push activities that have not reached
        /// the server.
        /// </summary>
        private SyncActivities _syncActivities;
        
        /// <summary>
        /// Shared settings object from the singleton; OnResume fills in default data keys when it
        /// has none.
        /// </summary>
        SettingsApp _settings;
        
        /// <summary>
        /// Runs once per activity instance: sets up window styling and helpers, builds the views,
        /// then arranges for notification extras to be handled after layout.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set before anything else so the static reference is available as soon as creation
            // starts.
            instance = this;
            base.OnCreate(savedInstanceState);
            
            // Above KitKat the layout is drawn under a transparent status bar;
            // InitializeViewComponents later pads the header by the status bar height to
            // compensate. Older versions use a theme instead.
            if(Build.VERSION.SdkInt > BuildVersionCodes.Kitkat)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)( SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppThemeBlueWhiteFitsStatusBar);
            }

            SetContentView(Resource.Layout.HomeActivity);
            
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // The thread culture is only the starting point; DetermineCulture decides the culture
            // actually used for all resource lookups.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager _cultureInfoManager = new CultureInfoManager();
            _cultureInfo = _cultureInfoManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();

            _trainingManager = new TrainingManager();
            
            _request = new JsonApiRequests();

            _networkConnectionManager = new NetworkConnectionManager(this, null);
            _token = _localStorageManager.ReadToken(this);

            // Created before InitializeViewComponents because that method inflates the sheet and
            // sets it as this dialog's content.
            _bottomSheetDialog =   new BottomSheetDialog(this);

            _syncActivities = new SyncActivities(this);
            
            // The settings object comes from a shared singleton, so the default keys set in
            // OnResume change it for every screen that reads it.
            _settings = SettingsSingleton.GetInstance(this).GetSettings();

            // Order matters: InitializeViewComponents assigns the view fields that the font and
            // text setup then dereference.
            InitializeViewComponents();
            InitializeFontTypeFace();
            SetTexts();

            RegisterWithGCM();

            // Logs a content-view event to the Facebook app events logger with content type
            // "homescreen" each time the activity is created.
            var logger = Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(this);
            var contentBundle = new Bundle();
            contentBundle.PutString("fb_content_type", "homescreen");
            logger.LogEvent("fb_mobile_content_view", contentBundle);
           
            // The launching intent is captured so the layout callback below can read and clear its
            // extras.
            Intent intent = Intent;
            
            string notif = intent.GetStringExtra("notification");
            
            // GlobalLayout fires on every layout pass and this handler is never removed, so each
            // branch removes the extras it used; otherwise the same dialog or redirect would
            // repeat on the next layout.
            _settingsImageButton.ViewTreeObserver.GlobalLayout += (sender, args) =>
            {
                // A launcher can ask for an error pop-up about missing training items; it is shown
                // once and the flag extra is then removed.
                if (intent.HasExtra("showNoTrainingItemsPopUp") && intent.GetBooleanExtra("showNoTrainingItemsPopUp", false))
                {
                    Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    Dialog.SetMessage(_resourceManager.GetString("app_noTrainingItems", _cultureInfo));
                    Dialog.SetTitle(_resourceManager.GetString("app-error", _cultureInfo));
                    Dialog.SetNeutralButton("ok", (s, ev) =>
                    {

                    });
                    Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                    alerts.Show();
                    intent.RemoveExtra("showNoTrainingItemsPopUp");
                }

                // When a notification text is present, a "redirect" extra takes priority: the
                // screen navigates and no message dialog or tap event is recorded.
                if (!String.IsNullOrEmpty(notif)) //if this is from notification
                {
                    if (intent.HasExtra("redirect"))
                    {
                        RedirectFromNotification(intent);
                    }
                    else
                    {
                        // Without a redirect, the tap is reported to analytics and the
                        // notification text itself is shown in a dialog.
                        AnalyticsService.NotificationTapEvent(this, notif);
                        Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);

                        Dialog.SetMessage(notif);
                        Dialog.SetTitle("Lannetra");

                        Dialog.SetNeutralButton("ok", (s, ev) =>
                        {

                        });
                        Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                        alerts.Show();

                        notif = String.Empty;
                    }
                    
                    // Both extras are removed and the captured text cleared, so later layout
                    // passes fall into the non-notification branch.
                    intent.RemoveExtra("redirect");
                    intent.RemoveExtra("notification");
                    notif = String.Empty;
                   
                }
                else // if this is not from notification
                {
                    // A redirect can also arrive without notification text; it is handled the same
                    // way and then removed.
                    if (intent.HasExtra("redirect"))
                    {
                        RedirectFromNotification(intent);
                        intent.RemoveExtra("redirect");
                        
                    }
                }
            };
        }

        /// <summary>
        /// Maps the integer "redirect" extra to a destination. A missing extra reads as 0, and 0 or
        /// any value outside 1 to 7 does nothing.
        /// </summary>
        private async Task RedirectFromNotification(Intent intent)
        {
            switch (intent.GetIntExtra("redirect", 0))
            {
                // Codes 1 and 2 both open the training plan flow; LoadSubscription dismisses the
                // progress dialog shown here.
                case 1:
                case 2:
                    _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
                    _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
                    _progressDialog.Indeterminate = true;
                    _progressDialog.Show();
                    await LoadSubscription();
                    break;
                case 3:
                    StartActivity(typeof(HistoryActivity));
                    break;
                case 4:
                    StartActivity(typeof(BluetoothSettingsActivity));
                    break;
                case 5:
                    // Code 5 opens the subscription screen only for users whose BusinessName is
                    // empty; others stay on the home screen.
                    if (string.IsNullOrEmpty(_user.BusinessName))
                    {
                        StartActivity(typeof(SubscriptionActivity));
                    }
                    break;
                case 6:
                    // Code 6 opens the activity-type sheet, the same one the free-run tiles open.
                    _bottomSheetDialog.Show();
                    break;
                case 7:
                    // Code 7 opens the "url" extra with an ACTION_VIEW intent, letting the system
                    // pick the handler; without a url nothing happens.
                    if (intent.HasExtra("url"))
                    {
                        var uri = Android.Net.Uri.Parse(intent.GetStringExtra("url"));
                        var application = new Intent(Intent.ActionView, uri);
                        StartActivity(application);
                    }
                    break;
            }
        }
        

        /// <summary>
        /// Checks the device and the manifest for push-messaging support before registering with
        /// the given sender id.
        /// </summary>
        private void RegisterWithGCM()
        {
            Gcm.Client.GcmClient.CheckDevice(this);
            Gcm.Client.GcmClient.CheckManifest(this);
            Gcm.Client.GcmClient.Register(this, new string[] { "YOUR_GCM_SENDER_ID" });
        }

        /// <summary>
        /// FinishAffinity closes this activity and all activities below it in the task, so Back
        /// from the home screen leaves the app instead of returning to an earlier screen.
        /// </summary>
        public override void OnBackPressed()
        {
            FinishAffinity();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            
        }

        /// <summary>
        /// Runs on every return to the screen. The cached profile paints the tiles at once,
        /// RecoverCrashRun then uses that profile's email, and LoadUser is started without await,
        /// so the tiles repaint a second time when the network profile arrives.
        /// </summary>
        protected async override void OnResume()
        {
            base.OnResume();
            
            LoadOfflineUser();
            RecoverCrashRun();
            LoadUser();
            
            // A null or empty key list is replaced by these eight label keys, so readers of
            // DataKeys always find at least this default set.
            if (_settings.DataKeys == null || !_settings.DataKeys.Any())
            {
                _settings.DataKeys = new List<string>()
                {
                    "app_session_data_label_pace_exercise_avg",
                    "app_session_data_label_bpm_current",
                    "app_session_data_label_bpm_exercise_avg",
                    "app_session_data_label_speed_current",
                    "app_session_data_label_distance",
                     "app_session_data_label_duration",
                    "app_session_data_label_bpm_session_avg",
                    "app_session_data_label_pace_session_avg"
                };
            }
            
            _isBackground = false;
            // Clears any stale heart-rate reading; the next belt notification fills it again.
            _hrmTextView.Text = "";
        }
        
        protected override void OnStop()
        {
            base.OnStop();
            
        }

        /// <summary>
        /// The belt connection is retried on every start, so returning to the screen reconnects a
        /// belt that dropped while away.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            InitializeBluetoothBelt();
            
        }

        /// <summary>
        /// Marks the screen as backgrounded so belt callbacks stop writing to the view.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            _isBackground = true;
        }

        /// <summary>
        /// Binds every view field, sets up the activity-type bottom sheet, and attaches all click
        /// handlers; must run before any loader touches the view fields.
        /// </summary>
        private void InitializeViewComponents()
        {
            // The sheet layout is inflated without a parent because the bottom sheet dialog
            // becomes its container.
            var sheetView = LayoutInflater.Inflate(Resource.Layout.BottomSheetForChoiceActivity, null);
            _bottomSheetDialog.SetContentView(sheetView);

            TextView outdoorRunTitleTextView = sheetView.FindViewById<TextView>(Resource.Id.outdoorRunTitleTextView);
            
            TextView choseActivityTextView = sheetView.FindViewById<TextView>(Resource.Id.choseActivityTextView);
            TextView outdoorRunningTextView = sheetView.FindViewById<TextView>(Resource.Id.outdoorRunningTextView);
            TextView indoorRunningTextView = sheetView.FindViewById<TextView>(Resource.Id.indoorRunningTextView);
            TextView outdoorWalkingTextView = sheetView.FindViewById<TextView>(Resource.Id.outdoorWalkingTextView);
            TextView indoorWalkingTextView = sheetView.FindViewById<TextView>(Resource.Id.indoorWalkingTextView);
            TextView outdoorCyclingTextView = sheetView.FindViewById<TextView>(Resource.Id.outdoorCyclingTextView);
            TextView indoorCyclingTextView = sheetView.FindViewById<TextView>(Resource.Id.indoorCyclingTextView);
            TextView ellipticalCyclingTextView = sheetView.FindViewById<TextView>(Resource.Id.ellipticalCyclingTextView);

            LinearLayout outdoorRunningLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.outdoorRunningLinear);
            LinearLayout indoorRunningLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.indoorRunningLinear);
            LinearLayout outdoorWalkingLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.outdoorWalkingLinear);
            LinearLayout indoorWalkingLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.indoorWalkingLinear);
            LinearLayout outdoorCyclingLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.outdoorCyclingLinear);
            LinearLayout indoorCyclingLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.indoorCyclingLinear);
            LinearLayout ellipticalLinear = sheetView.FindViewById<LinearLayout>(Resource.Id.ellipticalLinear);


            // Each row passes its activity and field type; elliptical is always sent as indoor.
            outdoorRunningLinear.Click +=     (a, b) => { HandleBottomSheetChoice(ActivityType.Running, FieldType.Outdoor); };
            indoorRunningLinear.Click +=      (a, b) => { HandleBottomSheetChoice(ActivityType.Running, FieldType.Indoor); };
            outdoorWalkingLinear.Click +=     (a, b) => { HandleBottomSheetChoice(ActivityType.Walking, FieldType.Outdoor); };
            indoorWalkingLinear.Click +=      (a, b) => { HandleBottomSheetChoice(ActivityType.Walking, FieldType.Indoor); };
            outdoorCyclingLinear.Click +=     (a, b) => { HandleBottomSheetChoice(ActivityType.Cycling, FieldType.Outdoor); };
            indoorCyclingLinear.Click +=      (a, b) => { HandleBottomSheetChoice(ActivityType.Cycling, FieldType.Indoor); };
            ellipticalLinear.Click +=         (a, b) => { HandleBottomSheetChoice(ActivityType.Elliptical, FieldType.Indoor); };

            outdoorRunTitleTextView.Text = _resourceManager.GetString("app-typeOfRun-title", _cultureInfo).ToString();
            choseActivityTextView.Text = _resourceManager.GetString("app_home-chooseType", _cultureInfo).ToString();
            outdoorRunningTextView.Text = _resourceManager.GetString("app_home-outdoorrunning", _cultureInfo).ToString();
            indoorRunningTextView.Text = _resourceManager.GetString("app_home-indoorrunning", _cultureInfo).ToString();
            outdoorWalkingTextView.Text = _resourceManager.GetString("app_home-outdoorwalking", _cultureInfo).ToString();
            indoorWalkingTextView.Text = _resourceManager.GetString("app_home-indoorwalking", _cultureInfo).ToString();
            outdoorCyclingTextView.Text = _resourceManager.GetString("app_home-outdoorcycling", _cultureInfo).ToString();
            indoorCyclingTextView.Text = _resourceManager.GetString("app_home-indoorcycling", _cultureInfo).ToString();
            ellipticalCyclingTextView.Text = _resourceManager.GetString("app_home-elliptical", _cultureInfo).ToString();

            // The header height is grown by the status bar height so its content sits below the
            // bar drawn over it. Example: a header of 200 px and a status bar of 63 px give 263
            // px.
            int statusbarHeight = GetStatusBarHeight();
            View v = FindViewById<LinearLayout>(Resource.Id.innerLinear);
            ViewGroup.LayoutParams relativeParams = v.LayoutParameters;
            relativeParams.Height = relativeParams.Height + statusbarHeight;
            v.LayoutParameters = relativeParams;

            // Starts in the "has plan" state; HighlightTrainingProgram may switch it once the user
            // is known.
            _hasNoPlanLinear = FindViewById<LinearLayout>(Resource.Id.hasNoPlanLinear);
            _hasPlanLinear = FindViewById<LinearLayout>(Resource.Id.hasPlanLinear);
            _hasNoPlanLinear.Visibility = ViewStates.Gone;
            _hasPlanLinear.Visibility = ViewStates.Visible;


            _profileNameTextView = FindViewById<TextView>(Resource.Id.profileNameTextView);
            _fitsTextView = FindViewById<TextView>(Resource.Id.fitsTextView);

            _fitsRelative = FindViewById<RelativeLayout>(Resource.Id.fitsRelative);

            // The fits area opens the same gamification screen as the subscription tile.
            _fitsRelative.Click += (a, b) =>
            {
                StartActivity(typeof(GamificationTotalFitsActivity));
            };

            _profilePictureImageView = FindViewById<ImageView>(Resource.Id.profileImageView);
            _settingsImageButton = FindViewById<ImageButton>(Resource.Id.settingsImageButton);

            _bigCoachingPlanlinear = FindViewById<LinearLayout>(Resource.Id.bigCoachingPlanlinear);
            _bigCoachingPlanTitleTextView = FindViewById<TextView>(Resource.Id.bigCoachingPlanTitleTextView);
            _bigCoachingPlanSubtitleTextView = FindViewById<TextView>(Resource.Id.bigCoachingPlanSubtitleTextView);
            
            _freeRun1Linear = FindViewById<LinearLayout>(Resource.Id.freeRun1Linear);
            _freeRun1TitleTextView = FindViewById<TextView>(Resource.Id.freeRun1TitleTextView);
            _freeRun1SubtitleTextView = FindViewById<TextView>(Resource.Id.freeRun1SubtitleTextView);

            _history1Linear = FindViewById<LinearLayout>(Resource.Id.history1Linear);
            _history1TitleTextView = FindViewById<TextView>(Resource.Id.history1TitleTextView);
            _history1ValueTextView = FindViewById<TextView>(Resource.Id.history1ValueTextView);
            _history1SubtitleTextView = FindViewById<TextView>(Resource.Id.history1SubtitleTextView);

            _trainingProgramLinear = FindViewById<LinearLayout>(Resource.Id.trainingProgramLinear);
            _trainingProgramTitleTextView = FindViewById<TextView>(Resource.Id.trainingProgramTitleTextView);
            _trainingProgramValueTextView = FindViewById<TextView>(Resource.Id.trainingProgramValueTextView);
            _trainingProgramSubtitleTextView = FindViewById<TextView>(Resource.Id.trainingProgramSubtitleTextView);

            _history2Linear = FindViewById<LinearLayout>(Resource.Id.history2Linear);
            _history2TitleTextView = FindViewById<TextView>(Resource.Id.history2TitleTextView);
            _history2ValueTextView = FindViewById<TextView>(Resource.Id.history2ValueTextView);
            _history2SubtitleTextView = FindViewById<TextView>(Resource.Id.history2SubtitleTextView);

            _onDemandTestLinear = FindViewById<LinearLayout>(Resource.Id.onDemandTestLinear);
            _onDemandTestTitleTextView = FindViewById<TextView>(Resource.Id.onDemandTestTitleTextView);
            _onDemandTestSubtitleTextView = FindViewById<TextView>(Resource.Id.onDemandTestSubtitleTextView);

            _vmaLinear = FindViewById<LinearLayout>(Resource.Id.vmaLinear);
            _vmaTitleTextView = FindViewById<TextView>(Resource.Id.vmaTitleTextView);
            _vmaValueTextView = FindViewById<TextView>(Resource.Id.vmaValueTextView);
            _vmaSubtitleTextView = FindViewById<TextView>(Resource.Id.vmaSubtitleTextView);

            _freeRun2Linear = FindViewById<LinearLayout>(Resource.Id.freeRun2Linear);
            _freeRun2TitleTextView = FindViewById<TextView>(Resource.Id.freeRun2TitleTextView);
            _freeRun2SubtitleTextView = FindViewById<TextView>(Resource.Id.freeRun2SubtitleTextView);

            _performancePredictionLinear = FindViewById<LinearLayout>(Resource.Id.performancePredictionLinear);
            _performancePredictionTitleTextView = FindViewById<TextView>(Resource.Id.performancePredictionTitleTextView);
            _performancePredictionSubtitleTextView = FindViewById<TextView>(Resource.Id.performancePredictionSubtitleTextView);

            _raceLinear = FindViewById<LinearLayout>(Resource.Id.raceLinear);
            _raceTitleTextView = FindViewById<TextView>(Resource.Id.raceTitleTextView);
            _raceSubtitleTextView = FindViewById<TextView>(Resource.Id.raceSubtitleTextView);

            _subscriptionLinear = FindViewById<LinearLayout>(Resource.Id.subscriptionLinear);
            _subscriptionTitleTextView = FindViewById<TextView>(Resource.Id.subscriptionTitleTextView);
            _subscriptionSubtitleTextView = FindViewById<TextView>(Resource.Id.subscriptionSubtitleTextView);
            _subscriptionSubtitle2TextView = FindViewById<TextView>(Resource.Id.subscriptionSubtitle2TextView);
            
            _hrmTextView = FindViewById<TextView>(Resource.Id.HRMTextView);
            _hrmImageButton = FindViewById<ImageButton>(Resource.Id.HRMImageButton);

            _hrmImageButton.Click += _hrmImageButton_Click;


            // Both coaching tiles share one handler, which leads to the plan through
            // LoadSubscription.
            _bigCoachingPlanlinear.Click += _trainingProgramLinear_Click;
            _trainingProgramLinear.Click += _trainingProgramLinear_Click;
            _history1Linear.Click += _historyLinear_Click;
            _history2Linear.Click += _historyLinear_Click;
            // Both free-run tiles only open the activity-type sheet; the sheet rows start the
            // session.
            _freeRun1Linear.Click += _freeRunLinear_Click;
            _freeRun2Linear.Click += _freeRunLinear_Click;
            _subscriptionLinear.Click += _subscriptionLinear_Click;
            _vmaLinear.Click += _vmaLinear_Click;
            // Wrapped in a lambda because RaceLinearClick takes no event arguments.
            _raceLinear.Click += (a,b) =>
            {
                RaceLinearClick();
            };
            _onDemandTestLinear.Click += _onDemandTestLinear_Click;
            _performancePredictionLinear.Click += _performancePredictionLinear_Click;
            _settingsImageButton.Click += _settingsLinear_Click;
            _profilePictureImageView.Click += _profilePictureImageView_Click;
        }

       

        /// <summary>
        /// Applies three weights by role: titles bold, subtitles light, values regular. The race
        /// subtitle uses regular and the fit-points line bold, differing from that pattern.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            Typeface regularFont = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface boldFont = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface lightFont = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            
            _profileNameTextView.Typeface = boldFont;
            _fitsTextView.Typeface = regularFont;

            _bigCoachingPlanTitleTextView.Typeface = boldFont;
            _bigCoachingPlanSubtitleTextView.Typeface = lightFont;
            
            _freeRun1TitleTextView.Typeface = boldFont;
            _freeRun1SubtitleTextView.Typeface = lightFont;

            _history1TitleTextView.Typeface = boldFont;
            _history1ValueTextView.Typeface = regularFont;
            _history1SubtitleTextView.Typeface = lightFont;

            _trainingProgramTitleTextView.Typeface = boldFont;
            _trainingProgramValueTextView.Typeface = regularFont;
            _trainingProgramSubtitleTextView.Typeface = lightFont;

            _history2TitleTextView.Typeface = boldFont;
            _history2ValueTextView.Typeface = regularFont;
            _history2SubtitleTextView.Typeface = lightFont;

            _onDemandTestTitleTextView.Typeface = boldFont;
            _onDemandTestSubtitleTextView.Typeface = lightFont;

            _vmaTitleTextView.Typeface = boldFont;
            _vmaValueTextView.Typeface = regularFont;
            _vmaSubtitleTextView.Typeface = lightFont;

            _freeRun2TitleTextView.Typeface = boldFont;
            _freeRun2SubtitleTextView.Typeface = lightFont;

            _performancePredictionTitleTextView.Typeface = boldFont;
            _performancePredictionSubtitleTextView.Typeface = lightFont;

            _raceTitleTextView.Typeface = boldFont;
            _raceSubtitleTextView.Typeface = regularFont;

            _subscriptionTitleTextView.Typeface = boldFont;
            _subscriptionSubtitleTextView.Typeface = boldFont;
            _subscriptionSubtitle2TextView.Typeface = lightFont;

            _hrmTextView.Typeface = boldFont;
        }

        /// <summary>
        /// Sets the fixed localized labels; value fields are filled by the loaders, and the welcome
        /// text is replaced by the user's name in LoadViewComponents when a first name exists.
        /// </summary>
        private void SetTexts()
        {
            _profileNameTextView.Text = _resourceManager.GetString("app-drawer-welcome", _cultureInfo);

            // The title is the localized text followed by " !".
            _bigCoachingPlanTitleTextView.Text = _resourceManager.GetString("app-letsGo", _cultureInfo) + " !";
            _bigCoachingPlanSubtitleTextView.Text = _resourceManager.GetString("app-home-beginFMFExperience", _cultureInfo);
            
            _freeRun1TitleTextView.Text = _resourceManager.GetString("app-menu-freerun", _cultureInfo);
            _freeRun1SubtitleTextView.Text = _resourceManager.GetString("app-home-dontWantCoach", _cultureInfo);

            _freeRun2TitleTextView.Text = _resourceManager.GetString("app-menu-freerun", _cultureInfo);
            _freeRun2SubtitleTextView.Text = _resourceManager.GetString("app-home-dontWantCoach", _cultureInfo);

            _history1TitleTextView.Text = _resourceManager.GetString("app-menu-history", _cultureInfo);
            _history1SubtitleTextView.Text = _resourceManager.GetString("app-home-kmDoneThisMonth", _cultureInfo);

            _history2TitleTextView.Text = _resourceManager.GetString("app-menu-history", _cultureInfo);
            _history2SubtitleTextView.Text = _resourceManager.GetString("app-home-kmDoneThisMonth", _cultureInfo);

            _trainingProgramTitleTextView.Text = _resourceManager.GetString("app-home-train", _cultureInfo);
            _trainingProgramSubtitleTextView.Text = _resourceManager.GetString("app-home-sessionsRemaining", _cultureInfo);

            _onDemandTestTitleTextView.Text = _resourceManager.GetString("app-menu-onDemandTest", _cultureInfo);
            _onDemandTestSubtitleTextView.Text = _resourceManager.GetString("app-home-onDemand", _cultureInfo);

            _vmaTitleTextView.Text = _resourceManager.GetString("app-home-myLevel", _cultureInfo);
            _vmaSubtitleTextView.Text = _resourceManager.GetString("app-home-currentMAS", _cultureInfo);

            _performancePredictionTitleTextView.Text = _resourceManager.GetString("app-home-myPrediction", _cultureInfo);
            _performancePredictionSubtitleTextView.Text = _resourceManager.GetString("app-home-forRaceDay", _cultureInfo);

            _raceTitleTextView.Text = _resourceManager.GetString("app-raceMode", _cultureInfo);
            _raceSubtitleTextView.Text = _resourceManager.GetString("app-home-forRaceDay", _cultureInfo);

            _subscriptionTitleTextView.Text = _resourceManager.GetString("app-gamification-myfits", _cultureInfo);
        }

        /// <summary>
        /// Shows this month's distance in both history tiles. "f1" gives one decimal using the
        /// thread's current culture, so 12.34 becomes "12.3" or "12,3"; zero or a negative value
        /// shows "0".
        /// </summary>
        private void LoadHistoricModule()
        {
            if (_user.CurrentMonthDistance > 0)
            {
                _history1ValueTextView.Text = _user.CurrentMonthDistance.ToString("f1");
                _history2ValueTextView.Text = _user.CurrentMonthDistance.ToString("f1");
            }

            else
            {
                _history1ValueTextView.Text = "0";
                _history2ValueTextView.Text = "0";
            }
        }

        /// <summary>
        /// Looks up the system "status_bar_height" dimension in the "android" package; returns 0
        /// when the resource is not found, so the header is then left unchanged.
        /// </summary>
        public int GetStatusBarHeight()
        {
            var result = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }


        /// <summary>
        /// Race mode needs an active subscription. With one, it fetches a prediction, hands it over
        /// through a static field on RaceModeDisclamerActivity, and passes the warmup speed of the
        /// locally stored plan as an extra.
        /// </summary>
        private async void RaceLinearClick()
        {

            if (VerifySubscription())
            {
                _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
                _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
                _progressDialog.Indeterminate = true;
                _progressDialog.Show();
                try
                {
                    // Any failure in this block, including a missing stored plan or a plan with no
                    // warmup exercise, makes the lookup throw and lands in the catch that shows
                    // the race-mode error.
                    DrariZo.Models.PerformancePredictionDTO prediction = await _request.RequestPerformancePredictionAsyncV2(_token);

                    Intent intent = new Intent(this, typeof(RaceModeDisclamerActivity));
                    // The prediction is passed through a static property, not through the intent
                    // extras.
                    RaceModeDisclamerActivity.Prediction = prediction;
                    DrariZo.Models.DTO.SubCycleDTO plan = _localStorageManager.GetPlanAsync(this);
                    intent.PutExtra("warmupSpeed", plan.ExercisesProperties.FirstOrDefault(
                        x => x.ExerciseType == ExerciseType.Warmup).Speed);
                    _progressDialog.Dismiss();
                    StartActivity(intent);
                }
                catch
                {
                    _progressDialog.Dismiss();
                    Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    Dialog.SetMessage(_resourceManager.GetString("app_racemode_error", _cultureInfo));
                    Dialog.SetTitle(_resourceManager.GetString("app-subscription-error", _cultureInfo));
                    Dialog.SetNeutralButton("ok", (s, ev) =>
                    {

                    });
                    Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                    alerts.Show();
                }
                    
            }
            else
            {
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-subscription-dontHaveSub", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-subscription-error", _cultureInfo));
                Dialog.SetNeutralButton("ok", (s, ev) =>
                {

                });
                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                alerts.Show();
            }
        }

        /// <summary>
        /// The progress dialog shown here is dismissed by LoadPrediction on each of its paths.
        /// </summary>
        private void _performancePredictionLinear_Click(object sender, EventArgs e)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.SetMessage(_resourceManager.GetString("app-loading-performance", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            LoadPrediction();
        }

        private async void _vmaLinear_Click(object sender, EventArgs e)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
            // LoadPerformanceFeedback is started without await; it dismisses the dialog shown
            // above.
            LoadPerformanceFeedback();
        }

        /// <summary>
        /// Filters locally stored tests down to those usable for the level graph and opens
        /// PerformanceFeedbackActivity with them; without usable tests it explains why, depending
        /// on whether a sync is running.
        /// </summary>
        private async Task LoadPerformanceFeedback()
        {
            // The one-second wait leaves the progress dialog on screen before the work starts.
            await Task.Delay(new TimeSpan(0, 0, 0, 1));

            List<ActivityDTO> tests = _localStorageManager.GetAllTests(this);
            if (tests != null && tests.Any())
            {
                try
                {
                    // Reversal only affects ties, since the list is sorted by start time again
                    // below.
                    tests.Reverse();
                    // Keeps tests whose average speed is strictly between 4 and 28; a test at
                    // exactly 4 or 28 is dropped.
                    tests = tests.Where(a => a.AverageSpeed > 4 && a.AverageSpeed < 28).ToList();

                    // Indoor first tests count when they have no laps or exactly 21 laps; any
                    // other lap count excludes them.
                    var indoorSessions = tests.Where(a => a.ActivityType == ActivityType.RunningTrainingFirstTest &&
                    (a.Laps == null || !a.Laps.Any() || (a.Laps != null && a.Laps.Count == 21))).ToList();
                    // Outdoor tests need at least five laps, and the fifth lap (index 4) must
                    // average more than 6; a fifth lap at exactly 6.0 excludes the test.
                    var outdoorSessions = tests.Where(a => a.ActivityType == ActivityType.RunningTrainingTest &&
                    a.Laps != null && a.Laps.Count > 4 && a.Laps[4].AverageSpeed > 6).ToList();

                    tests = indoorSessions.Concat(outdoorSessions).ToList();

                    // Newest first, regardless of whether a test came from the indoor or the
                    // outdoor group.
                    tests = tests.OrderByDescending(a => a.StartTime).ToList();

                    if (tests != null && tests.Any())
                    {
                        // Tests and user are handed over as JSON strings in static properties of
                        // the target activity.
                        PerformanceFeedbackActivity.AllTests = JsonConvert.SerializeObject(tests);
                        PerformanceFeedbackActivity.User = JsonConvert.SerializeObject(_user);
                        Intent intent = new Intent(this, typeof(PerformanceFeedbackActivity));
                        _progressDialog.Dismiss();
                        StartActivity(intent);
                    }
                    else if (IsSyncingStatic.IsSyncing)
                    {
                        Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                        Dialog.SetMessage(_resourceManager.GetString("app-graph-waitSync", _cultureInfo));
                        Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                        Dialog.SetNeutralButton("ok", (s, ev) =>
                        {

                        });
                        Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                        alerts.Show();
                        _progressDialog.Dismiss();
                    }
                    else
                    {
                        Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                        Dialog.SetMessage(_resourceManager.GetString("app-graph-noTest", _cultureInfo));
                        Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                        Dialog.SetNeutralButton("ok", (s, ev) =>
                        {

                        });
                        Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                        alerts.Show();
                        _progressDialog.Dismiss();
                    }
                }
                catch (Exception ex)
                {
                    // Errors while filtering or serializing are recorded in Crashlytics.
                    Crashlytics.Instance.RecordException(ex);
                }
            }
            else if (IsSyncingStatic.IsSyncing)
            {
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-graph-waitSync", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                Dialog.SetNeutralButton("ok", (s, ev) =>
                {

                });
                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                alerts.Show();
                _progressDialog.Dismiss();
            }
            else
            {
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-graph-noTest", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                Dialog.SetNeutralButton("ok", (s, ev) =>
                {

                });
                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                alerts.Show();
                _progressDialog.Dismiss();
            }
        }

        private void _profilePictureImageView_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(ProfileActivity));
        }

        private void _settingsLinear_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(SettingsActivity));
        }

        /// <summary>
        /// Opens the gamification screen, the same target as the fits area.
        /// </summary>
        private void _subscriptionLinear_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(GamificationTotalFitsActivity));
        }

        private void _hrmImageButton_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(BluetoothSettingsActivity));
        }

        private void _freeRunLinear_Click(object sender, EventArgs e)
        {
            _bottomSheetDialog.Show();
        }
        

        /// <summary>
        /// Starts a free session; the enums travel as ints in the extras alongside an isFreeSession
        /// flag set to true.
        /// </summary>
        private void HandleBottomSheetChoice(ActivityType activity, FieldType field)
        {
            Intent intent = new Intent(this, typeof(SessionActivity));
            intent.PutExtra("activityType", (int)activity);
            intent.PutExtra("fieldType", (int)field);
            intent.PutExtra("isFreeSession", true);

            StartActivity(intent);
        }

        /// <summary>
        /// Shows a progress dialog that LoadSubscription dismisses on each of its paths.
        /// </summary>
        private async void _trainingProgramLinear_Click(object sender, EventArgs e)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            await LoadSubscription();
        }

        private void _historyLinear_Click(object sender, EventArgs e)
        {
            System.Console.WriteLine("historyyyyyyy");
            StartActivity(typeof(HistoryActivity));
        }

        private void _onDemandTestLinear_Click(object sender, EventArgs e)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.SetMessage(_resourceManager.GetString("app-subscription-feature2", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();

            // Started without await; LoadOnDemandTest dismisses the dialog shown above.
            LoadOnDemandTest();
        }


        /// <summary>
        /// Decides whether the on-demand test may open. After a one-second pause and a profile
        /// refresh, subscribers without a plan go to the plan flow, subscribers with a
        /// speed-endurance plan are refused, and other subscribers open the test. Non-subscribers
        /// with a plan are offered a subscription, and those without one go to the plan flow.
        /// </summary>
        private async Task LoadOnDemandTest()
        {
            await Task.Delay(new TimeSpan(0,0,0,1));

            await LoadUser();
            if (VerifySubscription())
            {
                if (_user == null || !_user.HasCoachingPlan)
                {
                    _progressDialog.Dismiss();
                    LoadSubscription();
                }
                else
                {
                    // The locally stored plan is tried first; the API is asked only when none is
                    // stored.
                    DrariZo.Models.DTO.SubCycleDTO subcycle = _localStorageManager.GetPlanAsync(this);

                    if (subcycle == null)
                    {
                        try
                        {
                            // The fetched plan is only used for the goal check here and is not
                            // saved to storage.
                            subcycle = await _request.RequestGeneratedPlanAsync(_localStorageManager.ReadToken(this));

                            if (subcycle.CoachingPlanGoal == CoachingPlanGoal.SpeedEndurance)
                            {
                                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                                Dialog.SetMessage(_resourceManager.GetString("app-home-onDemandNotAccessible", _cultureInfo));
                                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));

                                Dialog.SetPositiveButton("Ok", (a, b) =>
                                {

                                });

                                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                                alerts.Show();
                                _progressDialog.Dismiss();
                            }
                            else
                            {
                                _progressDialog.Dismiss();
                                StartActivity(typeof(OnDemandTestActivity));
                            }
                        }
                        catch
                        {
                            _progressDialog.Dismiss();
                            StartActivity(typeof(OnDemandTestActivity));
                        }
                    }
                    else if (subcycle.CoachingPlanGoal == CoachingPlanGoal.SpeedEndurance)
                    {
                        Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                        Dialog.SetMessage(_resourceManager.GetString("app-home-onDemandNotAccessible", _cultureInfo));
                        Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                        Dialog.SetPositiveButton("Ok", (a, b) =>
                        {

                        });
                        Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                        alerts.Show();
                        _progressDialog.Dismiss();
                    }
                    else
                    {
                        _progressDialog.Dismiss();
                        StartActivity(typeof(OnDemandTestActivity));
                    }
                }
            }
            else
            {
                if (_user != null && _user.HasCoachingPlan)
                {
                    Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    Dialog.SetMessage(_resourceManager.GetString("app-menu-haveToSmart", _cultureInfo));
                    Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));

                    // The positive button refreshes the profile and opens the subscription screen;
                    // the negative button only closes the dialog.
                    Dialog.SetPositiveButton(_resourceManager.GetString("app-menu-doSub", _cultureInfo), (a, b) =>
                    {
                        GoToSubscriptionPage();
                    });
                    Dialog.SetNegativeButton(_resourceManager.GetString("app-menu-doNotSub", _cultureInfo), (a, b) => { });

                    Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                    alerts.Show();
                    _progressDialog.Dismiss();
                }
                else
                {
                    // Non-subscribers without a plan are sent through the plan flow; the dialog is
                    // dismissed right after the call starts.
                    LoadSubscription();
                    _progressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// Refreshes the profile before showing the subscription screen.
        /// </summary>
        private async Task GoToSubscriptionPage()
        {
            await LoadUser();
            StartActivity(typeof(SubscriptionActivity));
        }

        /// <summary>
        /// Users without a coaching plan are told to do the stress test first. Otherwise a
        /// prediction is requested; the result is not passed on, and success alone lets
        /// PredictionActivity open, while any exception is logged and shown as a connectivity
        /// problem.
        /// </summary>
        private async Task LoadPrediction()
        {
            await Task.Delay(new TimeSpan(0, 0, 0, 1));

            await LoadUser();
            if (_user == null || !_user.HasCoachingPlan)
            {
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-menu-haveToDoStress", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                Dialog.SetPositiveButton("Ok", (a, b) =>
                {

                });
                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                alerts.Show();
                _progressDialog.Dismiss();
            }
            else
            {
                try
                {
                    DrariZo.Models.PerformancePredictionDTO prediction = await _request.RequestPerformancePredictionAsyncV2(_token);

                    _progressDialog.Dismiss();
                    StartActivity(typeof(PredictionActivity));
                }
                catch (Exception ex)
                {
                    Crashlytics.Instance.RecordException(ex);
                    Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    Dialog.SetMessage(_resourceManager.GetString("app-subscription-connectivityProblemText", _cultureInfo));
                    Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                    Dialog.SetPositiveButton("Ok", (a, b) =>
                    {

                    });
                    Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                    alerts.Show();
                    _progressDialog.Dismiss();
                }

            }
        }

        /// <summary>
        /// A user counts as subscribed when at least one subscription ends on or after today's
        /// date. Example: EndsOn at midnight today still passes all day, because DateTime.Now.Date
        /// is also today at midnight; one ending yesterday fails.
        /// </summary>
        private bool VerifySubscription()
        {
            if (_user == null)
            {
                return false;
            }
            if(_user.Subscriptions == null || !_user.Subscriptions.Any())
            {
                return false;
            }
            if(_user.Subscriptions.FirstOrDefault(s => s.EndsOn >= DateTime.Now.Date) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Paints the screen from the stored profile without any network call; when no profile is
        /// stored, the tiles keep their default texts.
        /// </summary>
        private void LoadOfflineUser()
        {
            _user = _localStorageManager.ReadUserProfile(this);
            
            if (_user != null)
            {
                Crashlytics.Instance.SetUserEmail(_user.Email);
                Crashlytics.Instance.SetUserName(_user.FirstName + " " + _user.LastName);
                
                // The loaders run only inside the null check because HighlightTrainingProgram,
                // LoadPlanModule, LoadLevelModule and LoadHistoricModule dereference _user without
                // checking it.
                LoadViewComponents();
                LoadFitsModule();
                LoadLevelModule();
                LoadHistoricModule();
                HighlightTrainingProgram();
                LoadPlanModule();
            }
        }

        /// <summary>
        /// Fetches the profile from the API and saves it; on any failure it falls back to the
        /// stored profile. The finally block runs in both cases, so the tiles repaint and unsynced
        /// activities are pushed whichever source supplied the user.
        /// </summary>
        private async Task LoadUser()
        {
            try
            {
                _user = await _request.GetUserProfileAsync(_localStorageManager.ReadToken(this)); //fetch data from net
                // Storing the fresh profile keeps LoadOfflineUser on the next resume in step with
                // the server.
                _localStorageManager.SaveProfile(this, _user); //save data updated
            }
            catch
            {
                _user = _localStorageManager.ReadUserProfile(this); //fetch data from local storage
            }
            finally
            {
                if (_user != null)
                {
                    Crashlytics.Instance.SetUserEmail(_user.Email);
                    Crashlytics.Instance.SetUserName(_user.FirstName + " " + _user.LastName);

                    // Sync is triggered on every profile load, including from the click handlers
                    // that call LoadUser first.
                    _syncActivities.SyncUnsyncActivities(false);
                    LoadViewComponents();
                    LoadFitsModule();
                    LoadLevelModule();
                    LoadHistoricModule();
                    HighlightTrainingProgram();
                    LoadPlanModule();
                }
            }
        }

        /// <summary>
        /// Shows how many sessions of the current plan week are not done. The week comes from
        /// SetStartWeek (0 to 3) plus one, because TrainingWeekNumber counts from 1.
        /// </summary>
        private void LoadPlanModule()
        {
            _trainingProgramValueTextView.Text = "0";

            if (_user.HasCoachingPlan)
            {
                DrariZo.Models.DTO.SubCycleDTO subcycle = _localStorageManager.GetPlanAsync(this);
                if (subcycle != null && subcycle.Trainings.Any())
                {
                    var startWeek = SetStartWeek(subcycle);

                    // Example: with the plan expiring in 10 days SetStartWeek returns 2, so week 3
                    // trainings are counted; three sessions with one done shows "2".
                    var currentWeek = subcycle.Trainings.Where(t => t.TrainingWeekNumber == startWeek + 1);
                    if (currentWeek.Any())
                    {
                        var remaining = currentWeek.Count(t => !t.IsDone);
                        _trainingProgramValueTextView.Text = remaining.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// Treats the plan as four 7-day weeks ending at ExpirationDate and returns the zero-based
        /// index of the current week. Before the second week starts, including before the plan
        /// begins, it returns 0; from seven days before expiration onward, including after it, it
        /// returns 3.
        /// </summary>
        int SetStartWeek(DrariZo.Models.DTO.SubCycleDTO subcycle)
        {
            DateTime startDate = subcycle.ExpirationDate.AddDays(-28);
            DateTime week2Date = subcycle.ExpirationDate.AddDays(-21);
            DateTime week3Date = subcycle.ExpirationDate.AddDays(-14);
            DateTime week4Date = subcycle.ExpirationDate.AddDays(-7);

            if (System.DateTime.Now >= week4Date)
            {
                return 3;
            }
            else if (System.DateTime.Now >= week3Date)
            {
                return 2;
            }
            else if (System.DateTime.Now >= week2Date)
            {
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// A VMA of zero shows "0"; other values use one decimal in the current culture.
        /// </summary>
        private void LoadLevelModule()
        {
            if (_user.VMA != 0)
            {
                _vmaValueTextView.Text = _user.VMA.ToString("f1");
            }
            else
            {
                _vmaValueTextView.Text = "0";
            }
        }

        /// <summary>
        /// Shows total fit points, the unsynced-activity count, and the highest rank the points
        /// reach.
        /// </summary>
        private void LoadFitsModule()
        {
            if (_user != null)
            {
                int fits = _user.TotalFitPoints;

                _subscriptionSubtitleTextView.Text = fits.ToString();

                int unSyncedActivitiesCount = _localStorageManager.GetUnSyncedActivitiesCount(this);

                if (unSyncedActivitiesCount > 0)
                {
                    _subscriptionSubtitle2TextView.Text = string.Format("({0} {1})", unSyncedActivitiesCount, _resourceManager.GetString("app_unsynchronizedActivities", _cultureInfo));
                }
                else
                {
                    _subscriptionSubtitle2TextView.Text = "";
                }

                // Ranks are tried from highest Rank down and the first whose Fits threshold is met
                // wins, which assumes a higher Rank has a higher threshold. Example: thresholds 0,
                // 100 and 500 on ranks 1, 2 and 3 with 250 points skip 500 and pick rank 2. If no
                // threshold is met, the label keeps its previous text.
                List<FitRanksModel> list = FitStorageManager.GetAllRanks().OrderByDescending(r => r.Rank).ToList();

                foreach (FitRanksModel rank in list)
                {
                    if (fits >= rank.Fits)
                    {
                        _fitsTextView.Text = rank.RankLabel;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The welcome text is replaced only when a first name exists; the picture is loaded in
        /// every case.
        /// </summary>
        private void LoadViewComponents()
        {
            if (_user != null && _user.FirstName != null && _user.FirstName != string.Empty)
            {
                _profileNameTextView.Text = _user.FirstName + " " + _user.LastName;
            }
            LoadProfilePicture();
        }


        /// <summary>
        /// Switches to the no-plan layout only for users with neither a plan nor a VMA. Nothing
        /// here switches back, and the plan layout is made visible only once in
        /// InitializeViewComponents, so the switch lasts for the life of this activity.
        /// </summary>
        private void HighlightTrainingProgram()
        {
            if (!_user.HasCoachingPlan && _user.VMA == 0)
            {
                _hasPlanLinear.Visibility = ViewStates.Gone;
                _hasNoPlanLinear.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Loads the picture from the local file path whenever the user has a non-empty
        /// ProfilePictureUri; the URI itself is not loaded. A null user, an empty URI or an
        /// exception shows the placeholder drawable.
        /// </summary>
        private void LoadProfilePicture()
        {
            if (_user != null)
            {
                if (!string.IsNullOrEmpty(_user.ProfilePictureUri))
                {
                    try
                    {
                        var file = new Java.IO.File(_localStorageManager.GetPathToProfilePicture(this));
                        
                        // Picasso targets a view, so the load is posted to the UI thread.
                        RunOnUiThread(() =>
                        {
                            Picasso.With(this).Load(file).Fit().CenterCrop().Into(_profilePictureImageView);
                        });
                        // Invalidating the file drops Picasso's cached copy, so a new picture
                        // saved to the same path is read again on a later call.
                        Picasso.With(this).Invalidate(file);
                        file.Dispose();
                    }

                    catch
                    {
                        RunOnUiThread(() =>
                        {
                            Picasso.With(this).Load(Resource.Drawable.placeholder).Into(_profilePictureImageView);
                        });
                    }
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Picasso.With(this).Load(Resource.Drawable.placeholder).Into(_profilePictureImageView);
                    });
                }

            }
            else
            {
                RunOnUiThread(() =>
                {
                    Picasso.With(this).Load(Resource.Drawable.placeholder).Into(_profilePictureImageView);
                });
            }
        }
        
        /// <summary>
        /// Entry to the training-plan flow: after a one-second pause and a profile refresh, users
        /// with a plan go to LoadPlan. Others are offered a plan from a stored first stress test
        /// when one is stored as a non-empty string, or sent to onboarding.
        /// </summary>
        public async Task LoadSubscription()
        {
            await Task.Delay(new TimeSpan(0, 0, 0, 1));
            
            await LoadUser();
            
            //Chercher si user a une subscription 
            if (_user == null || !_user.HasCoachingPlan)
            {
                //Chercher s'il a enregistré un test stress
                string strTest = _localStorageManager.ReadFirstStressTest(this);
                if (strTest != string.Empty)
                {
                    // The stored text is JSON for the plan requirements and is deserialized
                    // without validation before being offered for reuse.
                    DrariZo.Models.DTO.CoachingPlanRequirementsDTO requirement = JsonConvert.DeserializeObject<DrariZo.Models.DTO.CoachingPlanRequirementsDTO>(strTest);
                    GeneratePlanFromOldStressTest(requirement);
                }
                else
                {
                    _progressDialog.Dismiss();
                    GoToPlanCreator();
                }
            }
            else
            {
                await CheckSubscriptionAndShowPlan(); //Asynchronous call
            }
        }

        /// <summary>
        /// Only awaits LoadPlan, which opens today's training or reports that no valid plan exists.
        /// </summary>
        private async Task CheckSubscriptionAndShowPlan()
        {
            await LoadPlan(); 
        }
        
        /// <summary>
        /// Asks whether to build a plan from the stored stress test. Yes generates it in the
        /// background; No deletes the stored test and opens onboarding. The progress dialog is
        /// dismissed before the question appears.
        /// </summary>
        public void GeneratePlanFromOldStressTest(DrariZo.Models.DTO.CoachingPlanRequirementsDTO requirement)
        {
            Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
            Dialog.SetMessage(_resourceManager.GetString("app-stress-useOldStressTest", _cultureInfo));
            Dialog.SetTitle(_resourceManager.GetString("app-warning", _cultureInfo));

            Dialog.SetPositiveButton(_resourceManager.GetString("yesText", _cultureInfo), (a, b) =>
            {
                _ = GeneratePlan(requirement); // asynchronous call
            });

            Dialog.SetNegativeButton(_resourceManager.GetString("noText", _cultureInfo), (a, b) =>
            {
                GoToPlanCreatorAndDeleteStressTest();
            });

            Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
            _progressDialog.Dismiss();
            alerts.Show();
        }

        /// <summary>
        /// Deleting the stored test first keeps LoadSubscription from offering it again on the next
        /// visit.
        /// </summary>
        public void GoToPlanCreatorAndDeleteStressTest()
        {
            _localStorageManager.DeleteFirstStressTest(this);
            GoToPlanCreator();
        }

        /// <summary>
        /// Request to api to generate a new plan
        /// </summary>
        public async Task GeneratePlan(DrariZo.Models.DTO.CoachingPlanRequirementsDTO requirement)
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.AlertDialogCustom);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.SetMessage(_resourceManager.GetString("app-stress-sendingData", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
            try
            {
                // On success the profile is marked as having a plan and saved locally, so later
                // checks see the plan before the next network refresh.
                await _request.GeneratePlanAsync(_token, requirement);

                _user.HasCoachingPlan = true;
                _localStorageManager.SaveProfile(this, _user);

                // The stored test and requirements are removed so the same data is not offered for
                // a second generation.
                _localStorageManager.DeleteFirstStressTest(this);
                _localStorageManager.DeleteRequirements(this);

                _progressDialog.Dismiss();
                // Both outcomes report the same analytics event, differing only in the success
                // flag.
                AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", requirement.TestDistance * 10, true, true);
                await CheckSubscriptionAndShowPlan();
            }
            catch
            {
                AnalyticsService.TakeEnduranceTestEvent(_user, this, "onboarding", requirement.TestDistance * 10, false, true);
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-stress-problemSendingData", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                Dialog.SetNeutralButton("ok", (a, b) =>
                {

                });

                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                _progressDialog.Dismiss();
                alerts.Show();
            }
        }

        /// <summary>
        /// Onboarding is where a new plan gets created.
        /// </summary>
        public void GoToPlanCreator()
        {
            StartActivity(typeof(OnboardingIntroActivity));
        }

        /// <summary>
        /// Gets the plan from the API when a connection is reported and caches it; offline or on
        /// failure it uses the cached plan. A plan expiring today or later opens
        /// DayTrainingActivity, while a missing or expired plan, for example one that expired
        /// yesterday, shows the no-subscription dialog.
        /// </summary>
        private async Task LoadPlan()
        {
            DrariZo.Models.DTO.SubCycleDTO subcycle = null;
            
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    subcycle = await _request.RequestGeneratedPlanV2Async(_token);
                    // Stored as JSON so GetPlanAsync and LoadPlanModule can read it without a
                    // network call.
                    _localStorageManager.SavePlan(this, JsonManager.ObjectToStringJson(subcycle));
                }
                catch
                {
                    subcycle = _localStorageManager.GetPlanAsync(this);
                    _progressDialog.Dismiss();
                }

            }
            else
            {
                subcycle = _localStorageManager.GetPlanAsync(this);
                _progressDialog.Dismiss();
            }

            if (subcycle != null && subcycle.ExpirationDate >= DateTime.Today)
            {
                StartActivity(typeof(DayTrainingActivity));
                _progressDialog.Dismiss();
            } 
            else
            {
                Android.Support.V7.App.AlertDialog.Builder Dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                Dialog.SetMessage(_resourceManager.GetString("app-menu-noSub", _cultureInfo));
                Dialog.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                Dialog.SetPositiveButton("Ok", (a, b) =>
                {

                });
                Android.Support.V7.App.AlertDialog alerts = Dialog.Create();
                alerts.Show();
                _progressDialog.Dismiss();
            }
        }
        
        /// <summary>
        /// Belt notifications arrive off the UI thread, so the text is posted with RunOnUiThread.
        /// Readings are dropped while the screen is backgrounded, and any exception is swallowed.
        /// </summary>
        public void UpdateHeartrateData(string heartrate)
        {
            try
            {
                if (!_isBackground)
                {
                    RunOnUiThread(() =>
                    {
                        this._hrmTextView.Text = heartrate;
                    });
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tries three ways to reach a belt, in order: a device already connected to the adapter,
        /// the stored belt address, then system-paired or connected devices offering the heart-rate
        /// service. The connection calls are not awaited, so OnStart returns at once.
        /// </summary>
        public void InitializeBluetoothBelt()
        {
            Crashlytics.Instance.Log("OnInitializeBTHome");
            
            _adapter = Plugin.BLE.CrossBluetoothLE.Current.Adapter;

            string savedConnectionAdress = _localStorageManager.ReadLastBeltAdress(this);

            if (_adapter.ConnectedDevices.Any())
            {
                SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
            else
            {
                if (!string.IsNullOrEmpty(savedConnectionAdress))
                {
                    ConnectDevice(null, true);
                }
                else
                {
                    // This is the same service UUID that SearchForServicesAndCharacteristics
                    // requires, so only devices it can use are considered.
                    Guid[] guids = { Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb") };

                    List<IDevice> systemDevices = null;

                    systemDevices = _adapter.GetSystemConnectedOrPairedDevices(guids);

                    // When several such devices exist, the first one returned is used.
                    if (systemDevices.Any())
                    {
                        ConnectDevice(systemDevices.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Connects either to the stored belt address or to the given device, then subscribes to
        /// its readings. For the stored address, a DeviceConnectionException keeps the address for
        /// the next attempt, while any other error, for example an address that is not a valid
        /// Guid, deletes the stored belt. Errors on the device path are ignored.
        /// </summary>
        private async Task ConnectDevice(IDevice device, bool connectToKnownDevice = false, bool fromScan = false)
        {
            if (connectToKnownDevice)
            {
                try
                {
                    string savedConnectionAdress = _localStorageManager.ReadLastBeltAdress(this);

                    // The stored address is parsed as a Guid, the form ConnectToKnownDeviceAsync
                    // takes as a device id.
                    await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(savedConnectionAdress));
                    await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
                }
                catch (DeviceConnectionException) //When there is a problem with the heart rate monitor
                {

                }
                catch
                {
                    _localStorageManager.DeleteBelt(this);
                }
            }
            else
            {
                try
                {
                    await _adapter.ConnectToKnownDeviceAsync(device.Id);
                    await SearchForServicesAndCharacteristics(device);
                }
                catch (DeviceConnectionException)
                {

                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Looks up the heart-rate and battery characteristics on a connected device, attaches
        /// value handlers, and starts notifications. Every failure is caught and ignored.
        /// </summary>
        private async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
                // The heart-rate service must be present. If its lookup or characteristic lookup
                // fails, the whole setup is abandoned silently; a missing battery service is skipped.
                IService hrService = await device.GetServiceAsync(Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb"));
                IService batService = await device.GetServiceAsync(Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb"));

                _hrChar = await hrService.GetCharacteristicAsync(Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb"));
                _batChar = batService != null ? await batService.GetCharacteristicAsync(Guid.Parse("00002a19-0000-1000-8000-00805f9b34fb")) : null;

                _hrChar.ValueUpdated += (o, args) =>
                {
                    // Only the second byte of each notification is shown, followed by a space.
                    // Example: a value of [0x00, 0x48] displays "72 ".
                    byte[] bytes = _hrChar.Value;

                    if (bytes != null && bytes.Length > 0)
                    {
                        StringBuilder builder = new StringBuilder(bytes.Length);
                        builder.Append(string.Format("{0} ", bytes[1]));

                        UpdateHeartrateData(builder.ToString());
                    }
                };

                if (_batChar != null) _batChar.ValueUpdated += (sender, e) =>
                {
                    byte[] bytes = _batChar.Value;

                    if (bytes != null && bytes.Length > 0)
                    {
                        StringBuilder builder = new StringBuilder(bytes.Length);
                        builder.Append(string.Format("{0} ", bytes[0]));
                    }
                };

                // Handlers are attached before updates start, so no notification arrives without a
                // handler.
                await _hrChar.StartUpdatesAsync();
                if (_batChar != null) await _batChar.StartUpdatesAsync();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Depends on _user having been set by LoadOfflineUser, which OnResume calls just before.
        /// Any in-progress activity stored under the user's email is saved as a regular activity.
        /// </summary>
        void RecoverCrashRun()
        {
            if (_user == null)
            {
                return;
            }

            var activity = ActivityInProgressStorageManager.GetEntireActivity(_user.Email);

            if (activity != null)
            {
                _localStorageManager.SaveActivity(this, activity);
            }
        }
    }
}
