/*
 * Shows the welcome screen that opens onboarding, filled from the user's profile and any
 * coaching-plan requirements saved on the device. OnCreate sets up the window and views, then
 * loads the profile (local storage first, then the API with the stored token) and the saved
 * requirements. It then picks one of two layouts: a summary of the user's data when requirements
 * exist and the subscription has no goal of its own, or a disclaimer layout otherwise. The click
 * handlers use that same test to decide where to go next. Data reaches the next activity through
 * static fields on it and through intent extras. The string resources and culture must be set
 * before the views are initialized, and the profile must be loaded before the layout is chosen.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using System.Globalization;
using System.Threading;
using Android.Support.V7.App;
using LanneTra.BLL.Requests;
using DrariZo.Models.DTO;
using Newtonsoft.Json;
using Plugin.BLE;
using LanneTra.Droid.Helpers;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Resources;
using Android.Widget;
using Android.Graphics;
using DrariZo.Models.Enums;
using Android.Content;
using Android.Media;
using Android.Text;
using Android.Views;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// On boarding intro activity, commonly known as the welcome screen.
    /// </summary>
    [Activity(Label = "OnboardingIntroActivity",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingIntroActivity : AppCompatActivity
    {
        #region Class Variables
        /// <summary>
        /// Holds the app's localized strings, read with _cultureInfo by nearly every method here.
        /// </summary>
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        TextView _skipTextView;

        Button _fullGenerationProcessButton;
        Button _shortGenerationProcessButton;

        LinearLayout _disclamerLinear;
        TextView _welcomeTextView;
        TextView _disclamerTextView;
        TextView _disclamer2TextView;
        TextView _disclamerPoint1textView;
        TextView _disclamerPoint2textView;
        TextView _disclamerPoint3textView;

        LinearLayout _informationLinear;
        TextView _informationTitleTextView;
        TextView _genderLabelTextView;
        TextView _genderValueTextView;
        TextView _ageLabelTextView;
        TextView _ageValueTextView;
        TextView _heightLabelTextView;
        TextView _heightValueTextView;
        TextView _weightLabelTextView;
        TextView _weightValueTextView;
        TextView _goalLabelTextView;
        TextView _goalValueTextView;
        TextView _goalDateLabelTextView;
        TextView _goalDateValueTextView;
        TextView _availabilityLabelTextView;
        TextView _availabilityValueTextView;

        ImageView _profileImageView;
        ImageView _goalImageView;

        /// <summary>
        /// Source of the cached profile, the auth token and the serialized requirements, all read
        /// through this activity's context.
        /// </summary>
        private LocalStorageManager _localStorageManager;
        private IApiRequests _request;

        /// <summary>
        /// Set by GetProfile; still null only when the local read and the API fallback both gave
        /// nothing.
        /// </summary>
        private UserDTO _user;
        /// <summary>
        /// Null when nothing is stored or the stored text could not be deserialized; OnCreate and
        /// both button handlers branch on it.
        /// </summary>
        private CoachingPlanRequirementsDTO _requirements;
        private AudioManager _am;

        /// <summary>
        /// True when the user's first subscription carries a coaching plan goal; it forces the
        /// disclaimer layout and sends both buttons to onboarding with this flag.
        /// </summary>
        private bool _isOneShotSubscription;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs as async void, so the view setup below is already shown while the profile is
        /// awaited; everything after the await depends on _user.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // SdkInt above 19 means API 21 or later, the first level with
            // Window.SetStatusBarColor, so the transparent status bar is only requested there.
            if ((int)Android.OS.Build.VERSION.SdkInt > 19)
            {
                // Lets content draw behind the status bar; InitializeViewComponents makes the
                // toolbar taller by the status bar height so nothing sits under it.
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                Window.SetStatusBarColor(Color.Transparent); ;
            }
            else
            {
                SetTheme(Resource.Style.AppTheme);
            }
            // Create your application here
            SetContentView(Resource.Layout.OnboardingIntro);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;

            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            // Initialize cultureInfo
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // Starts from the thread's culture and lets CultureInfoManager replace it; every
            // string lookup in this class uses the result.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _request = new JsonApiRequests();

            // Must run after the resource manager and culture are set, since it assigns localized
            // texts; InitializeFontTypeFace needs the views it finds.
            this.InitializeViewComponents();
            this.InitializeFontTypeFace();

            // In the failure path GetProfile shows a dialog and returns with _user null, so the
            // check below starts HomeActivity as well.
            await GetProfile();
            if (_user == null)
            {
                // Extremely unlikely case -- probably should never happen
                StartActivity(typeof(HomeActivity));
                return;
            }

            // Any read or deserialization error deletes the stored requirements so the next launch
            // does not hit the same bad data; _requirements stays null, which selects the
            // disclaimer layout.
            try
            {
                string requirementString = _localStorageManager.ReadRequirements(this);
                _requirements = JsonConvert.DeserializeObject<CoachingPlanRequirementsDTO>(requirementString);
            }
            catch (Exception)
            {
                _localStorageManager.DeleteRequirements(this);
            }

            // Don't go into generation process if subscription is a 'baby training' -- we set this as a goal with no goal date. 
            if (_user.Subscriptions != null && _user.Subscriptions.Any())
            {
                // Only the first subscription is checked; a non-null goal on it marks the one-shot
                // case.
                if (_user.Subscriptions.FirstOrDefault().CoachingPlanGoal != null)
                {
                    _isOneShotSubscription = true;
                }
            }
            

            // Summary layout: hides the disclaimer, shows the stored profile and goal, and
            // relabels the two buttons as go-to-test and modify-information.
            if (_requirements != null && !_isOneShotSubscription)
            {
                _disclamerLinear.Visibility = Android.Views.ViewStates.Gone;
                _informationLinear.Visibility = Android.Views.ViewStates.Visible;

                // Gender
                if (_user.Gender == Gender.Male)
                {
                    _genderValueTextView.Text = _resourceManager.GetString("app-profile-maleGender", _cultureInfo);
                }
                else
                {
                    _genderValueTextView.Text = _resourceManager.GetString("app-profile-femaleGender", _cultureInfo);
                }

                // Age
                DateTime today = DateTime.Today;
                // Subtracts one year if this year's birthday is still ahead: someone born in
                // September seen in June gets a year difference of 24, the birthday is later than
                // today minus 24 years, so the age shown is 23.
                int age = today.Year - _user.Birthday.Year;
                if (_user.Birthday > today.AddYears(-age)) age--;
                _ageValueTextView.Text = age + _resourceManager.GetString("app-yearsOld", _cultureInfo);

                // Height
                _heightValueTextView.Text = _user.Height + " cm";
                // Weight
                _weightValueTextView.Text = _user.Weight + " kg";
                // Goal
                _goalValueTextView.Text = this.GetGoalName();
                // Goal Date
                if (_requirements.CoachingPlanGoal != CoachingPlanGoal.RunningImprovement)
                {
                    // Short date pattern of the thread's current culture, not _cultureInfo;
                    // running improvement goals show a dash instead.
                    _goalDateValueTextView.Text = _requirements.EndsOn.ToString("d");
                }
                else
                {
                    _goalDateValueTextView.Text = "-";
                }
                // Availability
                _availabilityValueTextView.Text = _requirements.UserAvailability.Count() + _resourceManager.GetString("app-recentActivity-perWeek", _cultureInfo);

                _fullGenerationProcessButton.Text = _resourceManager.GetString("app-stress-goToTest", _cultureInfo);
                _shortGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-modifyInformation", _cultureInfo);
            }
            else
            {
                // Disclaimer layout: the full button text set here is replaced again below by the
                // weight test.
                _disclamerLinear.Visibility = Android.Views.ViewStates.Visible;
                _informationLinear.Visibility = Android.Views.ViewStates.Gone;

                _fullGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-beginProcess", _cultureInfo);

                if (_isOneShotSubscription)
                {
                    // Invisible keeps the hidden profile point's space, so the remaining points
                    // stay where the layout puts them.
                    _disclamerPoint1textView.Visibility = Android.Views.ViewStates.Invisible;
                    _profileImageView.Visibility = Android.Views.ViewStates.Invisible;
                    _disclamerTextView.Visibility = Android.Views.ViewStates.Invisible;
                    _disclamerPoint2textView.Text = _resourceManager.GetString("app-beforePlanCreator-GoalPoint", _cultureInfo);
                    _goalImageView.SetImageResource(Resource.Drawable.ic_goal);

                    string part1 = _resourceManager.GetString("app-beforePlanCreator-text2Part1", _cultureInfo);
                    string part2 = _resourceManager.GetString("app-beforePlanCreator-text2Part2", _cultureInfo);

                    // The subscription label is bolded by wrapping it in b tags and parsing the
                    // whole string as HTML.
                    string formattedPlan = part1 + "<b>" + _user.Subscriptions.FirstOrDefault().SubcriptionLabel + "</b>" + part2;

                    _disclamer2TextView.TextFormatted = Html.FromHtml(formattedPlan);
                }

                // Brand new customer ?
                if (_user.Weight == 0)
                {
                    _fullGenerationProcessButton.Text = _resourceManager.GetString("app-letsGo", _cultureInfo);
                    _shortGenerationProcessButton.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    _fullGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-updateProfile", _cultureInfo);
                    _shortGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-skipUpdateProfile", _cultureInfo);
                    _shortGenerationProcessButton.Visibility = Android.Views.ViewStates.Visible;
                }
            }

            // Reached on every path except the early return for a missing user.
            AnalyticsService.OnboardingWelcomeEvent(this, _user);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Inititalizes the view components.
        /// </summary>
        private void InitializeViewComponents()
        {
            // The toolbar grows by the status bar height whatever the API level;
            // GetStatusBarHeight returns 0 when the system dimension is not found.
            int statusBarHeight = this.GetStatusBarHeight();
            View toolbarTransparent = FindViewById<LinearLayout>(Resource.Id.toolbarTransparent);
            var layoutParams = toolbarTransparent.LayoutParameters;
            layoutParams.Height += statusBarHeight;
            toolbarTransparent.LayoutParameters = layoutParams;

            _welcomeTextView = FindViewById<TextView>(Resource.Id.welcomeTextView);

            _disclamerLinear = FindViewById<LinearLayout>(Resource.Id.disclamerLinear);
            _disclamerTextView = FindViewById<TextView>(Resource.Id.textView1);
            _disclamer2TextView = FindViewById<TextView>(Resource.Id.textView2);
            _disclamerPoint1textView = FindViewById<TextView>(Resource.Id.textView3Point1);
            _disclamerPoint2textView = FindViewById<TextView>(Resource.Id.textView3Point2);
            _disclamerPoint3textView = FindViewById<TextView>(Resource.Id.textView3Point3);

            _informationLinear = FindViewById<LinearLayout>(Resource.Id.informationLinear);
            _informationTitleTextView = FindViewById<TextView>(Resource.Id.informationTitleTextView);
            _genderLabelTextView = FindViewById<TextView>(Resource.Id.genderLabelTextView);
            _genderValueTextView = FindViewById<TextView>(Resource.Id.genderValueTextView);
            _ageLabelTextView = FindViewById<TextView>(Resource.Id.ageLabelTextView);
            _ageValueTextView = FindViewById<TextView>(Resource.Id.ageValueTextView);
            _heightLabelTextView = FindViewById<TextView>(Resource.Id.heightLabelTextView);
            _heightValueTextView = FindViewById<TextView>(Resource.Id.heightValueTextView);
            _weightLabelTextView = FindViewById<TextView>(Resource.Id.weightLabelTextView);
            _weightValueTextView = FindViewById<TextView>(Resource.Id.weightValueTextView);
            _goalLabelTextView = FindViewById<TextView>(Resource.Id.goalLabelTextView);
            _goalValueTextView = FindViewById<TextView>(Resource.Id.goalValueTextView);
            _goalDateLabelTextView = FindViewById<TextView>(Resource.Id.goalDateLabelTextView);
            _goalDateValueTextView = FindViewById<TextView>(Resource.Id.goalDateValueTextView);
            _availabilityLabelTextView = FindViewById<TextView>(Resource.Id.availabilityLabelTextView);
            _availabilityValueTextView = FindViewById<TextView>(Resource.Id.availabilityValueTextview);

            _profileImageView = FindViewById<ImageView>(Resource.Id.profileImageView);
            _goalImageView = FindViewById<ImageView>(Resource.Id.goalImageView);

            // The toolbar's done button serves as the underlined later link that goes to
            // HomeActivity.
            _skipTextView = FindViewById<TextView>(Resource.Id.toolbarDoneButton);
            _skipTextView.PaintFlags = PaintFlags.UnderlineText;

            _fullGenerationProcessButton = FindViewById<Button>(Resource.Id.fullGenerationProcessButton);
            _shortGenerationProcessButton = FindViewById<Button>(Resource.Id.shortGenerationProcessButton);

            // Each handler is attached once here; OnCreate only changes texts and visibility
            // afterwards.
            _fullGenerationProcessButton.Click += _fullGenerationProcessButton_Click;
            _skipTextView.Click += _skipButton_Click;
            _shortGenerationProcessButton.Click += _shortGenerationProcessButton_Click;

            // Default texts; OnCreate overwrites the button texts in every branch, so the two
            // button assignments below never remain visible unchanged.
            _welcomeTextView.Text = _resourceManager.GetString("app-drawer-welcome", _cultureInfo);
            _disclamerTextView.Text = _resourceManager.GetString("app-planCreator-beforePlanText1", _cultureInfo);
            _disclamer2TextView.Text = _resourceManager.GetString("app-planCreator-beforePlanText2", _cultureInfo);

            _disclamerPoint1textView.Text = _resourceManager.GetString("app-beforePlanCreator-profilPoint", _cultureInfo);
            _disclamerPoint2textView.Text = _resourceManager.GetString("app-beforePlanCreator-GoalPoint", _cultureInfo);
            _disclamerPoint3textView.Text = _resourceManager.GetString("app-beforePlanCreator-TestPoint", _cultureInfo) + " " + _resourceManager.GetString("app-beforePlanCreator-optional", _cultureInfo);

            _informationTitleTextView.Text = _resourceManager.GetString("app-planCreator-myInfo", _cultureInfo);
            _genderLabelTextView.Text = _resourceManager.GetString("app-profile-gender", _cultureInfo);
            _ageLabelTextView.Text = _resourceManager.GetString("app-planCreator-age", _cultureInfo);
            _heightLabelTextView.Text = _resourceManager.GetString("height", _cultureInfo);
            _weightLabelTextView.Text = _resourceManager.GetString("weight", _cultureInfo);
            _goalLabelTextView.Text = _resourceManager.GetString("app-planCreator-goal", _cultureInfo);

            _goalDateLabelTextView.Text = _resourceManager.GetString("app-planCreator-goalDate", _cultureInfo);
            _availabilityLabelTextView.Text = _resourceManager.GetString("app-planCreator-availabilities", _cultureInfo);

            _fullGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-updateProfile", _cultureInfo);
            _shortGenerationProcessButton.Text = _resourceManager.GetString("app-planCreator-skipUpdateProfile", _cultureInfo);

            _skipTextView.Text = _resourceManager.GetString("app-subscription-later", _cultureInfo);
        }

        /// <summary>
        /// Gets the user.
        /// </summary>
        private async System.Threading.Tasks.Task GetProfile()
        {
            // The cached profile wins; the network is only tried when nothing is cached.
            this._user = _localStorageManager.ReadUserProfile(this);

            if (_user == null)
            {
                try
                {
                    string token = _localStorageManager.ReadToken(this);
                    // With an empty token no request is made and _user stays null, which the next
                    // check turns into the error path.
                    if (token != string.Empty)
                    {
                        _user = await _request.GetUserProfileAsync(token);
                    }

                    if (_user == null)
                    {
                        // Throwing here routes a missing token and a null API response into the
                        // same catch as a failed request.
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    // The dialog cannot be cancelled; its only button opens HomeActivity.
                    Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
                    string errorRetrievingProfile = _resourceManager.GetString("app-profile-errorRetrievingProfile", _cultureInfo);
                    string warning = _resourceManager.GetString("app-warning", _cultureInfo);
                    alert.SetMessage(errorRetrievingProfile)
                    .SetTitle(warning).SetCancelable(false).SetPositiveButton("Ok", (a, b) =>
                       {
                           StartActivity(typeof(HomeActivity));
                       });
                    alert.Create().Show();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the OnClick event of the fullGenerationProcessButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _fullGenerationProcessButton_Click(object sender, EventArgs e)
        {
            // Not to go back to onboarding when not needed
            if (_requirements != null && !_isOneShotSubscription)
            {
                // With a Bluetooth LE device already connected the user goes straight to testing;
                // otherwise onboarding opens at the Bluetooth step.
                if (CrossBluetoothLE.Current.Adapter.ConnectedDevices.Any())
                {
                    // A stress test goal starts the session at once with the sequence from
                    // BuildStressTestItems; other goals go to the first-test intro.
                    if (_requirements.CoachingPlanGoal == CoachingPlanGoal.StressTest)
                    {
                        Intent sessionIntent = new Intent(this, typeof(SessionActivity));
                        // The session reads these static properties, so they must be set before
                        // StartActivity.
                        SessionActivity.Requirements = _requirements;
                        SessionActivity.TrainingItems = BuildStressTestItems();
                        sessionIntent.PutExtra("activityType", 2);
                        sessionIntent.PutExtra("fieldType", 1);
                        StartActivity(sessionIntent);
                    }
                    else
                    {
                        // The intro screen gets the requirements through its static field, set
                        // before the activity starts.
                        FirstTestIntroActivity._requirements = _requirements;
                        Intent testIntent = new Intent(this, typeof(FirstTestIntroActivity));
                        StartActivity(testIntent);
                    }
                } 
                else
                {
                    Intent intent = new Intent(this, typeof(OnboardingActivity));
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("goDirectlyToBT", true);
                    // The requirements travel through a static field while the flags go in the
                    // bundle; goDirectlyToBT and isGoalSet tell onboarding that profile and goal
                    // are done.
                    OnboardingActivity._requirements = _requirements;
                    bundle.PutBoolean("isGoalSet", true);
                    // Walk/run, weight-loss and pace goals tell onboarding to skip asking for a goal
                    // date, as the goal page does for them.
                    if (_requirements.CoachingPlanGoal == CoachingPlanGoal.Walking || _requirements.CoachingPlanGoal == CoachingPlanGoal.WeightLoss || _requirements.CoachingPlanGoal == CoachingPlanGoal.RunningImprovement)
                    {
                        bundle.PutBoolean("noGoalDateNeeded", true);
                    }
                    intent.PutExtras(bundle);
                    StartActivity(intent);
                }
            }
            else
            {
                // No usable requirements, or a one-shot subscription: onboarding starts from the
                // beginning and receives only the one-shot flag.
                Intent intent = new Intent(this, typeof(OnboardingActivity));
                Bundle bundle = new Bundle();
                bundle.PutBoolean("isOneShotSubscription", _isOneShotSubscription);
                intent.PutExtras(bundle);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Handles the OnClick event of the shortGenerationProcessButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _shortGenerationProcessButton_Click(object sender, EventArgs e)
        {
            // Not to go back to onboarding when not needed
            if (_requirements != null && !_isOneShotSubscription)
            {
                // Summary layout: modify information opens onboarding with no extras.
                StartActivity(typeof(OnboardingActivity));
            }
            else
            {
                // Disclaimer layout: skipProfile asks onboarding to pass over the profile step,
                // for users who already have a weight.
                Intent intent = new Intent(this, typeof(OnboardingActivity));
                Bundle bundle = new Bundle();
                bundle.PutBoolean("skipProfile", true);
                bundle.PutBoolean("isOneShotSubscription", _isOneShotSubscription);
                intent.PutExtras(bundle);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Handles the OnClick event of the _skipButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _skipButton_Click(object sender, EventArgs e)
        {
            // Leaves onboarding for the home screen without changing any stored data.
            Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }

        #endregion

        /// <summary>
        /// Builds the training items of the stress test session.
        /// </summary>
        /// <returns>The ordered list of the stress test exercises</returns>
        public List<TrainingItemDTO> BuildStressTestItems()
        {
            // Uses only the year difference, so it can be one above the age shown in OnCreate
            // before this year's birthday.
            int age = DateTime.Now.Year - _user.Birthday.Year;
            double warmUpHeartRate;
            if (_user.Gender == Gender.Male)
            {
                // The warm-up target is 65% of a maximum heart rate: a 30-year-old man gets (220 -
                // 30) * 0.65 = 123.5, a 30-year-old woman (226 - 30) * 0.65 = 127.4.
                warmUpHeartRate = (220 - age) * 0.65;
            }
            else
            {
                warmUpHeartRate = (226 - age) * 0.65;
            }

            string rest = _resourceManager.GetString("app-rest", _cultureInfo);
            string knees = _resourceManager.GetString("app-stressTest-knees", _cultureInfo);
            string heels = _resourceManager.GetString("app-stressTest-heels", _cultureInfo);
            string sprint = _resourceManager.GetString("app-stressTest-sprint", _cultureInfo);

            // Each knee-up, heel and sprint burst lasts 10 seconds, and each short rest 20
            // seconds.
            TimeSpan exerciseDuration = new TimeSpan(0, 0, 10);
            TimeSpan restDuration = new TimeSpan(0, 0, 20);

            // Local factory that sets every other field to zero or false; only the warm-up below
            // carries a target heart rate.
            TrainingItemDTO Item(string label, TimeSpan duration, ExerciseType type) =>
                new TrainingItemDTO(label, duration, 0d, 0d, type, 0, false, false, false, false, false);

            // Runs in order: 10 min warm-up, then three knee-ups, three heel kicks and three
            // sprints with a 20 s rest after each except the last sprint, which is followed by a 3
            // min long rest, then a 6 min full-speed test and 10 min regeneration, 21 items and
            // 1990 s in total.
            return new List<TrainingItemDTO>
            {
                new TrainingItemDTO(_resourceManager.GetString("app-stress-heatingTenMinuts", _cultureInfo), new TimeSpan(0, 10, 0), 0d, warmUpHeartRate, ExerciseType.Warmup, 0, false, false, false, false, false),
                Item(knees, exerciseDuration, ExerciseType.KneeUps),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(knees, exerciseDuration, ExerciseType.KneeUps),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(knees, exerciseDuration, ExerciseType.KneeUps),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(heels, exerciseDuration, ExerciseType.Buttkick),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(heels, exerciseDuration, ExerciseType.Buttkick),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(heels, exerciseDuration, ExerciseType.Buttkick),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(sprint, exerciseDuration, ExerciseType.Sprint),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(sprint, exerciseDuration, ExerciseType.Sprint),
                Item(rest, restDuration, ExerciseType.Resting),
                Item(sprint, exerciseDuration, ExerciseType.Sprint),
                Item(rest, new TimeSpan(0, 3, 0), ExerciseType.LongRest),
                Item(_resourceManager.GetString("app-stress-sixMinutTest", _cultureInfo), new TimeSpan(0, 6, 0), ExerciseType.FullSpeed),
                Item(_resourceManager.GetString("app-detailTraining-regeneration", _cultureInfo), new TimeSpan(0, 10, 0), ExerciseType.RunningRegeneration)
            };
        }

        /// <summary>
        /// Initializes the type face of text.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            // Loaded from the app's assets each time the activity is created; only the buttons,
            // skip link, title and two disclaimer texts get a custom face.
            Typeface typeFaceRobotoCondensed_Light = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface typeFaceRobotoCondensed_Regular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface typeFaceRobotoCondensed_Bold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

            _fullGenerationProcessButton.Typeface = typeFaceRobotoCondensed_Light;
            _shortGenerationProcessButton.Typeface = typeFaceRobotoCondensed_Light;
            _skipTextView.Typeface = typeFaceRobotoCondensed_Regular;
            _welcomeTextView.Typeface = typeFaceRobotoCondensed_Bold;
            _disclamerTextView.Typeface = typeFaceRobotoCondensed_Regular;
            _disclamer2TextView.Typeface = typeFaceRobotoCondensed_Regular;
        }

        /// <summary>
        /// Gets the goal of the user and return the corresponding value 
        /// </summary>
        /// <returns>Returns the name of the goal</returns>
        private string GetGoalName()
        {
            // The 5/10 km name is a literal, the same in every language; any goal not listed falls
            // back to the running improvement text.
            switch (this._requirements.CoachingPlanGoal)
            {
                case CoachingPlanGoal.Walking:
                    return _resourceManager.GetString("app-planGoal-walkAndRun", _cultureInfo);
                case CoachingPlanGoal.WeightLoss:
                    return _resourceManager.GetString("app-planCreator-weightLoss", _cultureInfo);
                case CoachingPlanGoal.RunningImprovement:
                    return _resourceManager.GetString("app-planGoal-runningImprovement", _cultureInfo);
                case CoachingPlanGoal.RunningFiveTenKilometers:
                    return "5/10km";
                case CoachingPlanGoal.RunningHalfMarathon:
                    return _resourceManager.GetString("app-subscription-halfMarathon", _cultureInfo);
                case CoachingPlanGoal.RunningMarathon:
                    return _resourceManager.GetString("app-subscription-marathon", _cultureInfo);
                default:
                    return _resourceManager.GetString("app-planGoal-runningImprovement", _cultureInfo);
            }
        }

        public int GetStatusBarHeight() 
        {
            var result = 0;
            // Asks the platform's own dimension resource for the status bar height; a result of 0
            // means it was not found, and the method then returns 0.
            int resourceId = this.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = this.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
    }
}
