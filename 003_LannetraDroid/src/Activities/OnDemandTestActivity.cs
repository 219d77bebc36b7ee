/*
 * Shows an explanation screen for an on-demand running test and, when the button is pressed,
 * starts a session for it. OnCreate localizes the texts, pads the toolbar under a transparent
 * status bar and starts LoadPlan without awaiting it, keeping the task in _planTask. The click
 * handler awaits that task and retries once if no plan arrived. It then builds a fixed six-part
 * test, turns it into list items through TrainingManager and hands them to SessionActivity through
 * a static property before starting it. If the plan has a training whose exercises all last six
 * minutes, that training is also saved as the current training.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL.Json;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Services;
using LanneTra.Resources.Strings;
using Newtonsoft.Json;
using AnswersKit;
using CrashlyticsKit;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "OnDemandTestActivity")]
    public class OnDemandTestActivity : AppCompatActivity
    {
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        Button _goToTestButton;
        TextView _titleTextView, _pointOneTextView,
            _pointTwoTextView, _pointThreeTextView;
        ImageView _pointTwoImageView;

        LocalStorageManager _storageManager;
        IApiRequests _requests;
        string _token;
        /// <summary>
        /// Plan filled by LoadPlan; stays null when storage and the server yield nothing or when
        /// loading throws.
        /// </summary>
        SubCycleDTO _subCycle;
        List<DrariZo.Models.DTO.TrainingItemDTO> _trainingItems;
        TrainingManager _trainingManager;
        /// <summary>
        /// Task of the latest LoadPlan call, awaited by the click handler so the test is not built
        /// while the plan is still loading.
        /// </summary>
        Task _planTask;
        private Android.Support.V7.Widget.Toolbar _toolbar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
      
            // Draw theme's color under the status bar
            if ((int)Build.VERSION.SdkInt > 19)
            {
                // LayoutFullscreen with LayoutStable lets the layout draw behind the status bar,
                // which is why the toolbar gets extra top padding further down.
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_NoActionBar);
            }

            SetContentView(Resource.Layout.OnDemandTestLayout);

            // Resource Manager to read app texts
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            // Determine Culture for language selection
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // Initialize variables
            _storageManager = new LocalStorageManager();
            _requests = new JsonApiRequests();

            _trainingManager = new TrainingManager();
            // Token read once here and later sent by LoadPlan with the server request.
            _token = _storageManager.ReadToken(ApplicationContext);

            // Find the toollbar view inside the activity layout
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            // Add padding to status bar
            var statusBarHeight = GetStatusBarHeight();
            // Example: a 24 px status bar and 0 px of top padding give 24 px, so the toolbar's
            // content starts below the status bar.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop,
                _toolbar.PaddingRight, _toolbar.PaddingBottom);

            // Add height to toolbar
            var lp = _toolbar.LayoutParameters;
            // The height grows by the same amount, so the content area keeps its original height
            // after the padding is added.
            lp.Height = lp.Height + statusBarHeight;
            _toolbar.LayoutParameters = lp;

            _toolbar.Title = _resourceManager.GetString("app-onDemandTest-title", _cultureInfo);

            // Sets the Toolbar to act as the ActionBar for this Activity window.
            // Make sure the toolbar exists in the activity and is not null
            SetSupportActionBar(_toolbar);

            //  Setps the navigation icon in the action bar.
            _toolbar.SetNavigationIcon(Resource.Drawable.testSecondary_baseline_arrow_back_white_24);

            // Navigation item click handler
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            // Initialize view components
            _goToTestButton = FindViewById<Button>(Resource.Id.goToTestBtn);
            _titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            _pointOneTextView = FindViewById<TextView>(Resource.Id.pointOneTextView);
            _pointTwoImageView = FindViewById<ImageView>(Resource.Id.pointTwoImageView);
            _pointTwoTextView = FindViewById<TextView>(Resource.Id.pointTwoTextView);
            _pointThreeTextView = FindViewById<TextView>(Resource.Id.pointThreeTextView);

            _pointTwoImageView.SetColorFilter(Color.White);

            _goToTestButton.Click += _goToTestButton_Click;

            SetTexts();
            // Started without awaiting so the screen appears at once; LoadPlan catches its own
            // exceptions, so awaiting _planTask later does not throw.
            _planTask = LoadPlan();
        }

        public int GetStatusBarHeight()
        {
            var result = 0;
            // GetIdentifier returns 0 when the platform defines no such dimension; the method then
            // returns 0 and no padding is added.
            var resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // Toolbar navigation behaves like the system back button.
            OnBackPressed();
        }

        private void SetTexts()
        {
            _goToTestButton.Text = _resourceManager.GetString("app-stress-goToTest", _cultureInfo);
            _titleTextView.Text = _resourceManager.GetString("app-onDemandTest-title", _cultureInfo);
            _pointOneTextView.Text = _resourceManager.GetString("app-onDemandTest-pointOne", _cultureInfo);
            _pointTwoTextView.Text = _resourceManager.GetString("app-onDemandTest-pointTwo", _cultureInfo);
            _pointThreeTextView.Text = _resourceManager.GetString("app-onDemandTest-pointThree", _cultureInfo);
        }


        private async void _goToTestButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Waits for the load started in OnCreate; if it ended without a plan, one more
                // load is started and awaited before continuing.
                await _planTask;
                if (_subCycle == null)
                {
                    _planTask = LoadPlan();
                    await _planTask;
                }

                TrainingDTO test = new TrainingDTO();
                // 36 minutes matches the six exercises below at 6 minutes each.
                test.TrainingDuration = new TimeSpan(0, 36, 0);
                test.Exercises = new List<ExerciseDTO>();

                // Fixed week 4, day 2; the week number is also passed to
                // InitializeListViewAdapter.
                test.TrainingWeekNumber = 4;
                test.TrainingDayOfWeekNumber = 2;

                ExerciseDTO warmUp = new ExerciseDTO();
                ExerciseDTO aerobic = new ExerciseDTO();
                ExerciseDTO anaerobicThreshold = new ExerciseDTO();
                ExerciseDTO anaerobicRepetition = new ExerciseDTO();
                ExerciseDTO anaerobicInterval = new ExerciseDTO();
                ExerciseDTO coolDown = new ExerciseDTO();

                warmUp.Duration = new TimeSpan(0, 6, 0);
                warmUp.ExerciseType = ExerciseType.Warmup;
                warmUp.Repetitions = 1;
                warmUp.Sets = 1;

                aerobic.Duration = new TimeSpan(0, 6, 0);
                aerobic.ExerciseType = ExerciseType.RunningEndurance1;
                aerobic.Repetitions = 1;
                aerobic.Sets = 1;

                anaerobicThreshold.Duration = new TimeSpan(0, 6, 0);
                anaerobicThreshold.ExerciseType = ExerciseType.RunningEndurance2;
                anaerobicThreshold.Repetitions = 1;
                anaerobicThreshold.Sets = 1;

                anaerobicRepetition.Duration = new TimeSpan(0, 6, 0);
                anaerobicRepetition.ExerciseType = ExerciseType.RunningEndurance31;
                anaerobicRepetition.Repetitions = 1;
                anaerobicRepetition.Sets = 1;

                anaerobicInterval.Duration = new TimeSpan(0, 6, 0);
                anaerobicInterval.ExerciseType = ExerciseType.FullSpeed;
                anaerobicInterval.Repetitions = 1;
                anaerobicInterval.Sets = 1;

                coolDown.Duration = new TimeSpan(0, 6, 0);
                coolDown.ExerciseType = ExerciseType.RunningRegeneration;
                coolDown.Repetitions = 1;
                coolDown.Sets = 1;

                // The order in which exercises are added sets their order in the test.
                test.Exercises.Add(warmUp);
                test.Exercises.Add(aerobic);
                test.Exercises.Add(anaerobicThreshold);
                test.Exercises.Add(anaerobicRepetition);
                test.Exercises.Add(anaerobicInterval);
                test.Exercises.Add(coolDown);

                // Picks the first plan training in which every exercise lasts exactly six minutes;
                // a training with no exercises also matches, because All is true for an empty
                // list. If the plan is still null here, this access throws and control moves to
                // the catch.
                TrainingDTO storedTest = _subCycle.Trainings.FirstOrDefault(t => t.Exercises.All(ex => ex.Duration == new TimeSpan(0, 6, 0)));

                // The item list is built from the plan and the locally built test, not from
                // storedTest.
                _trainingItems = _trainingManager.InitializeListViewAdapter(_subCycle, test.TrainingWeekNumber, test);

                // Only a matching training is serialized and stored as the current training;
                // otherwise the stored value is left as it was.
                if (storedTest != null)
                {

                    string training = JsonManager.ObjectToStringJson(storedTest);
                    _storageManager.SaveCurrentTraining(ApplicationContext, training);
                }

                Answers.Instance.LogCustom("Started the On-demand-test");

                Intent intent = new Intent(this, typeof(SessionActivity));
                // The items travel through a static property rather than the intent, so it is set
                // before StartActivity.
                SessionActivity.TrainingItems = _trainingItems;
                // These extras mark the session as an on-demand outdoor running test.
                intent.PutExtra("isTraining", true);
                intent.PutExtra("isOnDemand", true);
                intent.PutExtra("activityType", (int)ActivityType.RunningTrainingTest);
                intent.PutExtra("fieldType", (int)FieldType.Outdoor);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                // Without a plan the test cannot be built: the failure is recorded and shown.
                Crashlytics.Instance.RecordException(ex);
                Toast.MakeText(this, _resourceManager.GetString("app-errorHasOccured", _cultureInfo), ToastLength.Long).Show();
            }
        }

        private async Task LoadPlan()
        {
            try
            {
                // Local storage is tried first; the server is asked only when no plan is stored.
                _subCycle = _storageManager.GetPlanAsync(ApplicationContext);
                if (_subCycle == null)
                {
                    _subCycle = await _requests.RequestGeneratedPlanAsync(_token);
                    // The fetched plan is written back as JSON, so later loads find it in storage.
                    _storageManager.SavePlan(ApplicationContext, JsonConvert.SerializeObject(_subCycle));
                }
            }
            catch (Exception ex)
            {
                // The error is recorded and not rethrown, leaving _subCycle as it was; the click
                // handler's null check then decides whether to retry.
                Crashlytics.Instance.RecordException(ex);
            }
        }
    }
}
