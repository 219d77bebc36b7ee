/*
 * Runs the onboarding pager. It loads the user profile, first from local storage and then from the
 * server with the stored token, and fills a 12-page ViewPager. It rewrites page changes so that
 * some pages are skipped or bounced off, depending on flags read from the launching intent. Every
 * page selection saves the profile locally and sends it to the server. The coaching-plan
 * requirements live in a static object that is shared with the page fragments and later passed to
 * the test activities. At the last page, with a Bluetooth device connected, the user either reuses
 * a recent test to generate a plan or is sent to a test introduction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Widget;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL.Json;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Library;
using Plugin.BLE;
using System.Threading;
using System.Globalization;
using System.Linq;
using Android.Content;

namespace LanneTra.Droid
{
    [Activity(Label = "OnboardingActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingActivity : FragmentActivity
    {
        #region Attributes
        /// <summary>
        /// Public so the page fragments can move the pager directly; the gender page does this by
        /// setting CurrentItem.
        /// </summary>
        public ViewPager _viewPager;

        CirclePageIndicator _indicator;
        TextView _stepLabelTextView, _stepValueTextView, _skipTextView;

        LocalStorageManager _localStorageManager = null;
        /// <summary>
        /// Filled by GetProfile. The fragments change it in place and SaveProfile persists it, so
        /// it must be non-null before the pager adapter is attached.
        /// </summary>
        public UserDTO _user = null;
        IApiRequests _request = null;

        public System.Resources.ResourceManager _resourceManager = null;
        public CultureInfo _cultureInfo = null;

        /// <summary>
        /// Static, so it outlives a single activity instance and is only created while still null.
        /// The session and first-test intro activities receive this same object.
        /// </summary>
        public static CoachingPlanRequirementsDTO _requirements = null;
        /// <summary>
        /// Set from the intent extras in OnCreate. They choose the start page and steer the
        /// redirect rules in _viewPager_PageSelected.
        /// </summary>
        public bool IsGoalSet, NoGoalDateNeeded, SkipProfile, GoDirectlyToBT, _isOneShotSubscription;

        /// <summary>
        /// The page the pager was on before the current selection. The redirect rules compare it
        /// with the new position to tell forward moves from backward ones. It only advances when no
        /// rule redirects.
        /// </summary>
        int _fromPosition = 0;
        ProgressDialog _progressDialog;

        NetworkConnectionManager _networkConnectionManager;
        #endregion

        #region ShouldRemove

        /// <summary>
        /// While true, a forward move from 8 to 9 (and, for the second flag, from 9 to 10) is
        /// pushed back. Both flags are set to true again on every arrival at page 8.
        /// </summary>
        public bool SkipManualGeneration = true;
        public bool SkipManualGeneration2 = true;

        #endregion

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Above API 19 the content is drawn under a transparent status bar.
            // InitializeViewComponents then grows the title layout by the status bar height to
            // make room.
            if ((int)Android.OS.Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (Android.Views.StatusBarVisibility)(Android.Views.SystemUiFlags.LayoutStable | Android.Views.SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.ActivityTheme);
            }

            SetContentView(Resource.Layout.OnboardingActivity);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            // The thread's current culture is only the input; the culture actually used for every
            // resource string is the one the manager returns.
            var cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _request = new JsonApiRequests();
            _networkConnectionManager = new NetworkConnectionManager(this);

            // Only an instance that finds no requirements seeds defaults. Later instances keep
            // whatever earlier pages stored in the static object.
            if (_requirements == null)
            {
                InitializeRequirements();
            }

            Bundle bundle = null;
            // Extras are read only when present and non-empty. Otherwise all five flags keep their
            // false default.
            if (Intent != null && Intent.Extras != null)
            {
                if (!Intent.Extras.IsEmpty)
                {
                    bundle = Intent.Extras;
                }
            }

            if (bundle != null)
            {
                IsGoalSet = bundle.GetBoolean("isGoalSet", false);
                NoGoalDateNeeded = bundle.GetBoolean("noGoalDateNeeded", false);
                GoDirectlyToBT = bundle.GetBoolean("goDirectlyToBT", false);
                SkipProfile = bundle.GetBoolean("skipProfile", false);
                _isOneShotSubscription = bundle.GetBoolean("isOneShotSubscription", false);
            }

            InitializeViewComponents();
            // The profile is awaited, so the pages below (which save it on every change) never
            // save a null profile when it has to be fetched from the server. Without one, only the
            // error dialog (Ok leads home) is left.
            await GetProfile();
            if (_user == null) return;

            // The adapter is attached only once the profile is known, because its fragments read
            // _user while building their views; the gender page preselects from it.
            PagerAdapter pagerAdapter = new OnboardingPagerAdapter(SupportFragmentManager);
            _viewPager.Adapter = pagerAdapter;
            _indicator.SetViewPager(_viewPager);
            // Subscribed before the start page is chosen below, so a jump to a later start page
            // also passes through the handler. _fromPosition is set first, so no redirect rule
            // matches that jump.
            _viewPager.PageSelected += _viewPager_PageSelected;

            // The start page is chosen here. SkipProfile starts at page 4 (step 5/11), or at page
            // 6 for a one-shot subscription. GoDirectlyToBT starts at the last page, 11, which
            // shows no step number. Otherwise the pager starts at page 0.
            if (SkipProfile)
            {
                if (_isOneShotSubscription)
                {
                    _stepValueTextView.Text = "7/11";
                    _fromPosition = 6;
                    _viewPager.CurrentItem = 6;
                }
                else
                {
                    AnalyticsService.OnboardingGoalEvent(this, _user);
                    _stepValueTextView.Text = "5/11";
                    _fromPosition = 4;
                    _viewPager.CurrentItem = 4;
                }
            }
            else if (GoDirectlyToBT)
            {
                AnalyticsService.OnboardingBluetoothEvent(this, _user);
                _stepLabelTextView.Visibility = Android.Views.ViewStates.Gone;
                _stepValueTextView.Text = _resourceManager.GetString("app-planCreator-almostDone", _cultureInfo);
                _fromPosition = 11;
                _viewPager.CurrentItem = 11;
            }
            else
            {
                AnalyticsService.OnboardingGenderEvent(this, _user);
                _stepValueTextView.Text = "1/11";
                _fromPosition = 0;
                _viewPager.CurrentItem = 0;
            }

            // A one-shot subscription takes the goal and end date from the user's first
            // subscription, replacing the seeded end date. This expects at least one subscription
            // with a goal value.
            if (_isOneShotSubscription)
            {
                _requirements.CoachingPlanGoal = _user.Subscriptions.FirstOrDefault().CoachingPlanGoal.Value;
                _requirements.EndsOn = _user.Subscriptions.FirstOrDefault().EndsOn;
            }
        }

        /// <summary>
        /// Runs on every page selection, including the ones triggered by its own CurrentItem
        /// changes. A rule that matches moves the pager and returns without touching _fromPosition,
        /// so the redirected selection is still judged against the old origin. Example: a one-shot
        /// move from 3 to 4 sets page 6; the event for 6 arrives with origin 3, no rule matches,
        /// and the origin becomes 6.
        /// </summary>
        void _viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            SaveProfile();
            // Page 11 is the last page. Pages 0 to 10 show their position plus one over 11, for
            // example page 4 shows 5/11.
            if (e.Position == 11)
            {
                _stepLabelTextView.Visibility = Android.Views.ViewStates.Gone;
                _stepValueTextView.Text = _resourceManager.GetString("app-planCreator-almostDone", _cultureInfo);

                // Only with a Bluetooth device already connected does reaching the last page
                // continue to the test or plan. Otherwise the user stays on it.
                if (Plugin.BLE.CrossBluetoothLE.Current.Adapter.ConnectedDevices.Any())
                {
                    LastStepBeforeTestPresentation();
                }
            }
            else
            {
                _stepLabelTextView.Visibility = Android.Views.ViewStates.Visible;
                _stepValueTextView.Text = (e.Position + 1) + "/11";
            }

            // One-shot subscriptions pass over pages 4 and 5. Forward from 3 lands on 6, and
            // backward from 6 (arriving at 5) lands on 3.
            if (_isOneShotSubscription && _fromPosition == 3 && e.Position == 4)
            {
                _viewPager.CurrentItem = 6;
                return;
            }

            if (_isOneShotSubscription && _fromPosition == 6 && e.Position == 5)
            {
                _viewPager.CurrentItem = 3;
                return;
            }

            // Example: with the flag set, a swipe from 8 to 9 is sent back to 8, so pages 9 and 10
            // cannot be reached forward while the flags stay true.
            if (SkipManualGeneration && _fromPosition == 8 && e.Position == 9)
            {
                _viewPager.CurrentItem = 8;
                return;
            }

            if (SkipManualGeneration2 && _fromPosition == 9 && e.Position == 10)
            {
                _viewPager.CurrentItem = 9;
                return;
            }

            // Page 11 is never reached by swiping forward from 10. Going back from 11 jumps to 8
            // instead of 10 (see below).
            if (_fromPosition == 10 && e.Position == 11)
            {
                _viewPager.CurrentItem = 10;
                return;
            }

            if (e.Position == 8)
            {
                SkipManualGeneration = true;
                SkipManualGeneration2 = true;
            }

            if (_fromPosition == 11 && e.Position == 10)
            {
                _viewPager.CurrentItem = 8;
                return;
            }

            // Moving from 4 to 5 is blocked until a goal is set. When the goal needs no date, page
            // 5 is passed over and the pager lands on 6.
            if (_fromPosition == 4 && e.Position == 5)
            {
                if (!IsGoalSet)
                {
                    _viewPager.CurrentItem = 4;
                    return;
                }
                else if (NoGoalDateNeeded)
                {
                    _viewPager.CurrentItem = e.Position + 1;
                    return;
                }
            }

            // The matching backward case: from 6, page 5 is passed over to 4 when no goal date is
            // needed.
            if (_fromPosition == 6 && e.Position == 5 && NoGoalDateNeeded)
            {
                _viewPager.CurrentItem = e.Position - 1;
                return;
            }

            _fromPosition = e.Position;
        }

        #region Requests
        /// <summary>
        /// Prefers the locally stored profile and asks the server only when none is stored, and
        /// only with a non-empty token. A missing token, a failed request and a null reply all end
        /// in the same non-cancelable warning. Its Ok button opens the home screen, while _user
        /// stays null so OnCreate stops.
        /// </summary>
        async Task GetProfile()
        {
            _user = _localStorageManager.ReadUserProfile(this);
            if (_user == null)
            {
                try
                {
                    string token = _localStorageManager.ReadToken(this);
                    if (token != string.Empty)
                    {
                        _user = await _request.GetUserProfileAsync(token);
                    }
                    if (_user == null)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    string message = _resourceManager.GetString("app-profile-errorRetrievingProfile", _cultureInfo), messageType = _resourceManager.GetString("app-warning", _cultureInfo);

                    builder.SetMessage(message)
                    .SetTitle(messageType)
                    .SetCancelable(false)
                    .SetPositiveButton("Ok", (EventHandler<DialogClickEventArgs>)((a, b) =>
                    {
                        Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                        this.StartActivity(intent);
                    }));
                    builder.Create().Show();
                }
            }
        }
        #endregion

        #region Initializers
        /// <summary>
        /// Seeds default requirements only when none exist: past volume, experienced level, running
        /// plan type, and an end date 169 days from now.
        /// </summary>
        void InitializeRequirements()
        {
            if (_requirements == null)
            {
                _requirements = new CoachingPlanRequirementsDTO();
                _requirements.UserPastTrainingVolume = 121;
                _requirements.CoachingPlanLevel = CoachingPlanLevel.Experienced;
                _requirements.EndsOn = DateTime.Now.AddDays(169);

                _requirements.CoachingPlanType = CoachingPlanType.Running;
            }
        }

        void InitializeViewComponents()
        {
            // The title bar height is increased by the status bar height, which is 0 when the
            // system dimension is not found. This places its content below the status bar drawn
            // over the layout.
            int height = GetStatusBarHeight();

            var linearLayout = FindViewById<LinearLayout>(Resource.Id.onboardingTitleLayout);
            Android.Views.View view = linearLayout;
            var layoutParams = view.LayoutParameters;
            layoutParams.Height += height;
            view.LayoutParameters = layoutParams;

            _viewPager = FindViewById<ViewPager>(Resource.Id.onboardingPager);
            _indicator = FindViewById<CirclePageIndicator>(Resource.Id.onboardingIndicator);
            _skipTextView = FindViewById<TextView>(Resource.Id.onboardingSkipTextView);
            _stepLabelTextView = FindViewById<TextView>(Resource.Id.onboardingStepLabelTextView);
            _stepValueTextView = FindViewById<TextView>(Resource.Id.onboardingStepValueTextView);

            _skipTextView.Click += _skipTextView_Click;
            _skipTextView.PaintFlags = PaintFlags.UnderlineText;

            _stepLabelTextView.Text = _resourceManager.GetString("app-step", _cultureInfo) + " ";
            _skipTextView.Text = _resourceManager.GetString("app-subscription-later", _cultureInfo);
        }


        /// <summary>
        /// Leaving onboarding early saves the profile. It stores the requirements only if some user
        /// availability has been entered, then opens the home screen.
        /// </summary>
        void _skipTextView_Click(object sender, System.EventArgs e)
        {
            SaveProfile();

            if (_requirements.UserAvailability != null && _requirements.UserAvailability.Any())
            {
                _localStorageManager.SaveRequirements(this, _requirements);
            }

            Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            this.StartActivity(intent);
        }

        /// <summary>
        /// Writes the profile locally, then hands it to the server request, both on a thread-pool
        /// thread. Any exception is swallowed, so a failing save does not interrupt paging.
        /// </summary>
        public async Task SaveProfile()
        {
            try
            {
                await Task.Run(() =>
                {
                    _localStorageManager.SaveProfile(this, _user);
                    _request.EditUserProfileAsync(_user, _localStorageManager.ReadToken(this));
                });
            }
            catch
            {
            }
        }
        #endregion

        #region Testing

        /// <summary>
        /// Stores the current requirements, then inspects the latest locally saved test. A first
        /// test with at least 20 laps, or a regular test with at least 5 laps, can be reused, so
        /// the user is asked. Any other test, or no test, goes straight to the test presentation.
        /// </summary>
        public void LastStepBeforeTestPresentation()
        {
            _localStorageManager.SaveRequirements(this, _requirements);

            ActivityDTO lastTest = _localStorageManager.ReadLatestRecentTest(this);

            if (lastTest != null)
            {

                if (lastTest.ActivityType == ActivityType.RunningTrainingFirstTest && lastTest.Laps != null && lastTest.Laps.Count() >= 20
                    || lastTest.ActivityType == ActivityType.RunningTrainingTest && lastTest.Laps != null && lastTest.Laps.Count() >= 5)
                {
                    OfferOldTestGeneration(lastTest);
                }
                else
                {
                    GoToTestPresentation();
                }
            }
            else
            {

                GoToTestPresentation();
            }
        }

        public override void OnBackPressed()
        {
            //disabling back button to avoid bad implementation of states
        }


        #region Old Test Generation
        /// <summary>
        /// Asks whether to build the plan from the given earlier test. Accepting copies that test's
        /// distance and heart rates into the shared requirements and generates a plan; declining
        /// goes to the test presentation. The lap read is the last one the caller's lap count
        /// guarantees: index 4 for a regular test and index 19 for a first test.
        /// </summary>
        private void OfferOldTestGeneration(ActivityDTO lastTest)
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
            builder.SetMessage(_resourceManager.GetString("app-planCreator-wantsGenerateFromOldTest", _cultureInfo) + " " + lastTest.StartTime.ToString("f") + " ?")
            .SetTitle(_resourceManager.GetString("app-information", _cultureInfo))
            .SetPositiveButton(_resourceManager.GetString("app-planCreator-wantToUseTest", _cultureInfo), (a, b) =>
            {
                if (lastTest.ActivityType == ActivityType.RunningTrainingTest)
                {

                    _requirements.TestDistance = lastTest.Laps[4].TotalDistance;
                    _requirements.CoachingPlanLevel = CoachingPlanLevel.Experienced;

                    if (lastTest.HeartRates != null && lastTest.HeartRates.Any())
                    {
                        _requirements.TestMaximumHeartRate = lastTest.Laps[4].MaxHeartRate;
                        _requirements.TestAverageHeartRate = lastTest.Laps[4].AverageHeartRate;
                    }
                    else
                    {
                        // Without heart-rate samples, the maximum is estimated from the difference
                        // in calendar years. Example: birth year 30 years back gives 220-30 = 190
                        // for a man or 226-30 = 196 otherwise, and the average is set 10 lower, at
                        // 180 or 186.
                        if (_user.Gender == Gender.Male)
                        {
                            _requirements.TestMaximumHeartRate = 220 - (DateTime.Now.Year - _user.Birthday.Year);
                        }
                        else
                        {
                            _requirements.TestMaximumHeartRate = 226 - (DateTime.Now.Year - _user.Birthday.Year);
                        }

                        _requirements.TestAverageHeartRate = _requirements.TestMaximumHeartRate - 10;
                    }
                }
                else
                {
                    _requirements.CoachingPlanLevel = CoachingPlanLevel.Experienced;
                    _requirements.TestDistance = lastTest.Laps[19].TotalDistance;

                    // First-test lap values are used only when heart-rate samples exist and both
                    // lap values exceed 100. Otherwise the same age-based estimate applies.
                    if (lastTest.HeartRates != null && lastTest.HeartRates.Any()
                        && lastTest.Laps[19].AverageHeartRate > 100 && lastTest.Laps[19].MaxHeartRate > 100)
                    {
                        _requirements.TestMaximumHeartRate = lastTest.Laps[19].MaxHeartRate;
                        _requirements.TestAverageHeartRate = lastTest.Laps[19].AverageHeartRate;
                    }
                    else
                    {
                        if (_user.Gender == Gender.Male)
                        {
                            _requirements.TestMaximumHeartRate = 220 - (DateTime.Now.Year - _user.Birthday.Year);
                        }
                        else
                        {
                            _requirements.TestMaximumHeartRate = 226 - (DateTime.Now.Year - _user.Birthday.Year);
                        }

                        _requirements.TestAverageHeartRate = _requirements.TestMaximumHeartRate - 10;
                    }
                }

                GeneratePlan(false);
            })
            .SetNegativeButton(_resourceManager.GetString("app-planCreator-dontWantToUseTest", _cultureInfo), (a, b) => { GoToTestPresentation(); });

            builder.Create().Show();
        }
        #endregion


        /// <summary>
        /// The dialog is kept in _progressDialog so that GeneratePlan and LoadPlan can dismiss it
        /// later.
        /// </summary>
        void PresentLoadingScreen()
        {
            _progressDialog = new ProgressDialog(this, Resource.Style.DialogStyle);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
        }


        /// <summary>
        /// Shows the loading dialog and asks the server to generate a plan from the shared
        /// requirements, then marks the user as having a plan locally and loads the plan. Any
        /// failure dismisses the dialog and shows a connectivity error, leaving the user on the
        /// current page.
        /// </summary>
        public async Task GeneratePlan(bool noTestPlan = false)
        {
            PresentLoadingScreen();

            try
            {
                _requirements.NoTestGeneration = noTestPlan;

                await _request.GeneratePlanAsync(_localStorageManager.ReadToken(this), _requirements);
                // As on Home, the plan flag is kept locally too, so Home shows the plan at once.
                _user.HasCoachingPlan = true;
                _localStorageManager.SaveProfile(this, _user);
                if (noTestPlan)
                {
                    AnalyticsService.OnboardingPlanWithoutTest(this);
                }
                _progressDialog.Dismiss();
                LoadPlan(true);
            }
            catch
            {
                _progressDialog.Dismiss();

                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                builder.SetMessage(_resourceManager.GetString("app-planCreator-needConnectivity", _cultureInfo)).
                SetTitle(_resourceManager.GetString("app-error", _cultureInfo)).
                SetNeutralButton("Ok", (a, b) => { });

                builder.Create().Show();
            }
        }

        /// <summary>
        /// Downloads the generated plan, stores it as JSON and opens the day-training screen. With
        /// no connection, or on any error, it opens the home screen and the plan is not stored.
        /// </summary>
        async Task LoadPlan(bool dismiss)
        {
            if (_networkConnectionManager.IsConnectionAvailable())
            {
                try
                {
                    SubCycleDTO plan = await _request.RequestGeneratedPlanV2Async(_localStorageManager.ReadToken(ApplicationContext));
                    _localStorageManager.SavePlan(this, JsonManager.ObjectToStringJson(plan));

                    if (dismiss)
                    {
                        _progressDialog.Dismiss();
                    }

                    Intent intent = new Intent(this.ApplicationContext, typeof(DayTrainingActivity));
                    this.StartActivity(intent);

                }
                catch
                {
                    // in case of bad networkConnection, even with the checkNetwork
                    Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                    this.StartActivity(intent);
                }
            }
            else
            {
                Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
                this.StartActivity(intent);
            }
        }

        public int GetStatusBarHeight()
        {
            // Get status bar height
            int result = 0;
            // Looks up the platform's status_bar_height dimension; a zero id means it is not
            // defined.
            int resourceId = this.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = this.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// A stress-test goal starts the session activity directly, with the built item list, as an
        /// outdoor first test. Any other goal goes to the first-test intro. Both receive the
        /// requirements through static fields set before the activity starts.
        /// </summary>
        private void GoToTestPresentation()
        {
            if (_requirements != null && _requirements.CoachingPlanGoal == CoachingPlanGoal.StressTest)
            {
                Intent intent = new Intent(this, typeof(SessionActivity));
                SessionActivity.Requirements = _requirements;
                SessionActivity.TrainingItems = BuildStressTestItems();
                intent.PutExtra("activityType", (int)ActivityType.RunningTrainingFirstTest);
                intent.PutExtra("fieldType", (int)FieldType.Outdoor);
                StartActivity(intent);
            }
            else
            {
                FirstTestIntroActivity._requirements = _requirements;
                Intent intent = new Intent(this, typeof(FirstTestIntroActivity));
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Builds the fixed stress-test sequence: a 10-minute warm-up at 65% of the age-based
        /// maximum, three rounds each of 10-second knee-ups, heel kicks and sprints separated by
        /// 20-second rests, a 3-minute rest, the 6-minute full-speed test and 10 minutes of
        /// recovery. Example: a man 30 by year difference gets (220-30)*0.65 = 123.5.
        /// </summary>
        public List<TrainingItemDTO> BuildStressTestItems()
        {
            double warmupHeartRate;
            if (_user.Gender == Gender.Male)
            {
                warmupHeartRate =  (220 - (System.DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }
            else
            {
                warmupHeartRate = (226 - (System.DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }

            List<TrainingItemDTO> items = new List<TrainingItemDTO>() {
                new TrainingItemDTO(_resourceManager.GetString("app-stress-heatingTenMinuts", _cultureInfo), new TimeSpan(0, 10, 0), 0, warmupHeartRate, ExerciseType.Warmup, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.KneeUps, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.KneeUps, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.KneeUps, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Buttkick, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Buttkick, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Buttkick, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new TimeSpan(0, 3, 0), 0, 0, ExerciseType.LongRest, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-stress-sixMinutTest", _cultureInfo), new TimeSpan(0, 6, 0), 0, 0, ExerciseType.FullSpeed, 0),
                new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-regeneration", _cultureInfo), new TimeSpan(0, 10, 0), 0, 0, ExerciseType.RunningRegeneration, 0)
                };
            return items;
        }
        #endregion
    }
}
