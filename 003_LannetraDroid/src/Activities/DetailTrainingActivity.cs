/*
 * Shows one day of a training plan and starts it. OnCreate reads the stored plan and user profile,
 * picks the training for the week and day passed in the intent, builds its item list and toolbar
 * summary, and then decides whether the start and calendar buttons may be enabled. Users without a
 * current subscription are allowed a training only while the server's training count, or the
 * stored count when the request fails, stays below three. Otherwise a lock panel offers a
 * subscription. Starting a training either goes straight to an outdoor walking session or first
 * asks for a training mode in a bottom sheet, adjusting heart-rate targets for indoor cycling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Services;
using LanneTra.BLL.Json;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Plugin.BLE;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "DetailTrainingActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DetailTrainingActivity : AppCompatActivity
    {
        private Toolbar _toolbar;

        private LocalStorageManager _storageManager;

        private System.Resources.ResourceManager _resourceManager;

        private CultureInfo _cultureInfo;

        private Typeface _fontTypeface;

        private TrainingAdapter _trainingListViewAdapter;

        private List<TrainingItemDTO> _trainingItems;

        public int trainingWeek;
        private TrainingDTO _training;

        private ListView _trainingItemsListView;
        private Button _letsGoButton;
        private Button _calendarButton;

        private TrainingManager _trainingManager;

        private SubCycleDTO _subCycle;
        private int _selectedDay;
        private int _selectedWeek;

        private LinearLayout _unlockTrainingsMainLinear;
        private TextView _unlockTrainingsTitleTextView;
        private TextView _unlockTrainingsDescriptionTextView;
        private Button _unlockTrainingsButton;
        private BottomSheetDialog _bottomSheetDialog;

        private ProgressDialog _progressDialog;

        /// <summary>
        /// Rough distance in km, summed over the training items as hours times top speed; it is
        /// shown in the toolbar and passed on to the session.
        /// </summary>
        private double _distance;

        /// <summary>
        /// Heart-rate shift currently applied to every item's HeartrateMax. It starts at 0 and is
        /// -8 while indoor cycling is the last chosen mode.
        /// </summary>
        private int _heartrateOffset;

        private LinearLayout _outdoorButton;
        private LinearLayout _indoorRunButton;
        private LinearLayout _indoorCyclingButton;
        private LinearLayout _ellipticalButton;

        private TextView _titleTextView;
        private TextView _textTextView;

        private TextView _outdoorTextView;
        private TextView _indoorRunTextView;
        private TextView _indoorCyclingTextView;
        private TextView _ellipticalTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Above API 19 the layout is drawn under a transparent status bar, so the toolbar is
            // padded and enlarged by the status bar height further down. Older versions only get
            // the app theme.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                this.Window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                this.SetTheme(Resource.Style.LannetraTheme);
            }

            this.SetContentView(Resource.Layout.DetailTrainingLayout);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _trainingManager = new TrainingManager();

            _storageManager = new LocalStorageManager();
            UserDTO user = _storageManager.ReadUserProfile(this);

            Intent intent = Intent;
            // Defaults are day index 0 and week 1. The day is a zero-based position within that
            // week's trainings, not a date.
            _selectedDay = intent.GetIntExtra("selectedday", 0);
            _selectedWeek = intent.GetIntExtra("selectedweek", 1);

            _subCycle = _subCycle = _storageManager.GetPlanAsync(this.ApplicationContext);

            _toolbar = FindViewById<Toolbar>(LanneTra.Droid.Resource.Id.toolbar);

            int statusBarHeight = GetStatusBarHeight();
            // The padding pushes the toolbar's content below the status bar. Height grows by the
            // same amount so the visible toolbar area keeps its size.
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);

            var p = _toolbar.LayoutParameters;
            p.Height += statusBarHeight;
            _toolbar.LayoutParameters = p;

            int[] colors =
            {
                new Color(53, 96, 139),
                new Color(140, 152, 165)
            };

            var gd = new GradientDrawable(GradientDrawable.Orientation.TopBottom, colors);
            gd.SetCornerRadius(0f);
            _toolbar.Background = gd;

            // The dialog must exist before InitializeViewComponents, which inflates the mode sheet
            // into it.
            _bottomSheetDialog = new BottomSheetDialog(this);

            // Order matters here. Views and the dialog content are looked up first, the adapter
            // step then sets _training, which the subscription check and InitializeActivityText
            // both read.
            InitializeViewComponents();
            InitializeFontTypeFace();
            InitializeListViewAdapter();

            // A user with a current subscription gets both buttons at once. Everyone else keeps
            // them disabled until CheckUserTrainings finishes.
            if (!VerifySubsription(user))
            {
                CheckIfUserCanPreTryTraining(user);
            }
            else
            {
                _letsGoButton.Enabled = true;
                _calendarButton.Enabled = true;
            }

            InitializeActivityText();
        }

        /// <summary>
        /// Fills and shows the lock panel. Users who have had any subscription are offered to
        /// subscribe, while users who never had one are offered a trial.
        /// </summary>
        private void ShowLockScreen(UserDTO user)
        {
            _unlockTrainingsTitleTextView.Text = _resourceManager.GetString("app-plan-continueTraining", _cultureInfo);

            if (user.Subscriptions != null && user.Subscriptions.Any())
            {
                _unlockTrainingsDescriptionTextView.Text = _resourceManager.GetString("app-plan-subscribeTextCannotTrial", _cultureInfo);
                _unlockTrainingsButton.Text = _resourceManager.GetString("app-plan-subscribeNow", _cultureInfo);
            }
            else
            {
                _unlockTrainingsDescriptionTextView.Text = _resourceManager.GetString("app-plan-subscribeTextCanTrial", _cultureInfo);
                _unlockTrainingsButton.Text = _resourceManager.GetString("app-plan-trialNow", _cultureInfo);
            }

            _unlockTrainingsMainLinear.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// True only when at least one subscription ends today or later. Only dates are compared,
        /// so a subscription ending today still counts; a null user gives false.
        /// </summary>
        private bool VerifySubsription(UserDTO user)
        {
            if (user != null)
            {
                return user.Subscriptions != null && user.Subscriptions.Any() && user.Subscriptions.FirstOrDefault(s => s.EndsOn.Date >= DateTime.Now.Date) != null;
            }

            return false;
        }

        /// <summary>
        /// Shows the lock panel for earlier subscribers and for weight-loss trainings, then shows a
        /// progress dialog and runs the training-count check regardless.
        /// </summary>
        private async Task CheckIfUserCanPreTryTraining(UserDTO user)
        {
            if (user.Subscriptions != null && user.Subscriptions.Any())
            {
                ShowLockScreen(user);
            }

            // Weight-loss exercises are matched as an inclusive range of ExerciseType values, so
            // this depends on the enum keeping them in consecutive order.
            if (this._training.Exercises.Any(e => e.ExerciseType >= ExerciseType.WeightLossSlowWalk && e.ExerciseType <= ExerciseType.WeightLossRepetitions))
            {
                ShowLockScreen(user);
            }

            _progressDialog = new ProgressDialog(this, Resource.Style.ProgressDialog);
            _progressDialog.SetTitle(_resourceManager.GetString("app-oneMoment", _cultureInfo));
            _progressDialog.Indeterminate = true;
            _progressDialog.Show();
            CheckUserTrainings(user);
        }

        /// <summary>
        /// Asks the server how many trainings the user has done and caches the answer in shared
        /// preferences. A count of three or more locks the screen; for example, 2 enables both
        /// buttons while 3 shows the lock panel.
        /// </summary>
        private async Task CheckUserTrainings(UserDTO user)
        {
            var sharedPreferences = GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            bool isAllowed = false;

            try
            {
                // Any exception from the request, or the -1 result turned into one below, falls
                // through to the cached count.
                int trainingCount = await RequestsSingleton.Instance.GetTrainingCountAsync(this);
                // -1 marks a failed request: the stored count decides then.
                if (trainingCount < 0) throw new System.Net.Http.HttpRequestException();

                sharedPreferences.Edit().PutInt("trainingCount", trainingCount).Apply();

                if (trainingCount >= 3)
                {
                    _progressDialog.Dismiss();
                    ShowLockScreen(user);
                }
                else
                {
                    isAllowed = true;
                    _progressDialog.Dismiss();
                }

            }
            catch (Exception)
            {
                // With nothing cached the default is 0, so an offline first run is allowed.
                int trainingCount = sharedPreferences.GetInt("trainingCount", 0);

                if (trainingCount >= 3)
                {
                    _progressDialog.Dismiss();
                    ShowLockScreen(user);
                }
                else
                {
                    isAllowed = true;
                    _progressDialog.Dismiss();
                }
            }
            finally
            {
                // Runs on both paths, so the buttons always end in the state decided above even
                // after an exception.
                _letsGoButton.Enabled = isAllowed;
                _calendarButton.Enabled = isAllowed;
            }
        }

        /// <summary>
        /// Looks up the platform's status_bar_height dimension in pixels, returning 0 when the
        /// system resource is not found.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;

            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }

        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e) => OnBackPressed();

        /// <summary>
        /// Selects the day's training, saves it as the current training, builds the item list and
        /// toolbar title, and wires the start button.
        /// </summary>
        private void InitializeListViewAdapter()
        {
            var activeSubcycleTrainings = _subCycle.Trainings.Where(element => element.TrainingWeekNumber == _selectedWeek);
            // ElementAt throws if the selected week has no training at index _selectedDay.
            _training = activeSubcycleTrainings.ElementAt(_selectedDay);

            string trainingJson = JsonManager.ObjectToStringJson(_training);
            _storageManager.SaveCurrentTraining(this, trainingJson);

            if (_subCycle.CoachingPlanGoal == CoachingPlanGoal.WeightLoss)
            {
                // Weight-loss plans build their items from the exercises alone, while other goals
                // let TrainingManager use the whole sub-cycle and week.
                _trainingItems = _trainingManager.InitializeWLList(_training.Exercises);
            }
            else
            {
                _trainingItems = _trainingManager.InitializeListViewAdapter(_subCycle, _selectedWeek, _training);
            }

            // Total duration is summed through ticks because TimeSpan has no Sum overload.
            TimeSpan timeSpan = TimeSpan.FromTicks(_trainingItems.Sum(e => e.Duration.Ticks));

            foreach (var trainingItem in _trainingItems)
            {
                // Example: 30 minutes at 10 km/h adds 0.5 × 10 = 5 km, and 15 minutes at 8 km/h
                // adds 0.25 × 8 = 2 km. The toolbar then shows ±7.0km.
                _distance = _distance + (trainingItem.Duration.TotalHours * trainingItem.SpeedMax);
            }
            // The day is shown one-based (index 2 shows as 3), and minutes are rounded to a whole
            // number.
            _toolbar.Title = string.Format("{0} {1} - {2} {3} - ±{4}km", _resourceManager.GetString("app-dayTraining-day", _cultureInfo), _selectedDay + 1, timeSpan.TotalMinutes.ToString("0"), _resourceManager.GetString("app-dayTraining-minut", _cultureInfo), _distance.ToString("F1"));

            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(Resource.Drawable.back_dark);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            _trainingListViewAdapter = new TrainingAdapter(this, _trainingItems, true);
            _trainingItemsListView.Adapter = _trainingListViewAdapter;

            // Weight-loss trainings skip the mode sheet and always start as outdoor walking. Other
            // trainings open the sheet so the user picks a mode.
            if (_training.Exercises.Any(e => e.ExerciseType >= ExerciseType.WeightLossSlowWalk && e.ExerciseType <= ExerciseType.WeightLossRepetitions))
            {
                _letsGoButton.Click += ((a, b) => { BeginSelectedTraining(ActivityType.WalkingTraining, FieldType.Outdoor); });
            }
            else
            {
                _letsGoButton.Click += ((a, b) => {
                    PresentField();
                });
            }
        }

        private void InitializeFontTypeFace()
        {
            _fontTypeface = Typeface.CreateFromAsset(this.Assets, "fonts/Maven Pro Regular.otf");
            _letsGoButton.Typeface = _fontTypeface;

            Typeface robotoCondensedBold = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface robotoCondensedRegular = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            _unlockTrainingsButton.Typeface = robotoCondensedBold;
            _unlockTrainingsTitleTextView.Typeface = robotoCondensedBold;
            _unlockTrainingsDescriptionTextView.Typeface = robotoCondensedRegular;
        }

        /// <summary>
        /// Sets button captions. A training already marked done gets both buttons disabled and a
        /// done caption instead.
        /// </summary>
        private void InitializeActivityText()
        {
            _letsGoButton.Text = _resourceManager.GetString("app-letsGo", _cultureInfo);
            _calendarButton.Text = _resourceManager.GetString("app-plan-addToCalendar", _cultureInfo);

            if (_training.IsDone)
            {
                _letsGoButton.Enabled = false;
                _calendarButton.Enabled = false;
                _letsGoButton.Text = _resourceManager.GetString("app-detailTraining-doneYet", _cultureInfo);
            }

            // Dates four, three, two and one weeks before the sub-cycle expires, along with the
            // user profile read below.
            var subCycleExpirationLessOneWeek = _subCycle.ExpirationDate.AddDays(-28);
            var subCycleExpirationLessTwoWeeks = _subCycle.ExpirationDate.AddDays(-21);
            var subCycleExpirationLessThreeWeeks = _subCycle.ExpirationDate.AddDays(-14);
            var subCycleExpirationLessFourWeeks = _subCycle.ExpirationDate.AddDays(-7);
            var user = _storageManager.ReadUserProfile(this);
        }

        private void InitializeViewComponents()
        {
            _trainingItemsListView = FindViewById<ListView>(Resource.Id.trainingItemsListView);
            _letsGoButton = FindViewById<Button>(Resource.Id.letsGoButton);
            _calendarButton = FindViewById<Button>(Resource.Id.calendarButton);

            _unlockTrainingsMainLinear = FindViewById<LinearLayout>(Resource.Id.detailTraining_unlockTrainingMainLinear);
            _unlockTrainingsTitleTextView = FindViewById<TextView>(Resource.Id.detailTraining_unlockTrainingTitleTextView);
            _unlockTrainingsDescriptionTextView = FindViewById<TextView>(Resource.Id.detailTraining_unlockTrainingDescriptionTextView);
            _unlockTrainingsButton = FindViewById<Button>(Resource.Id.detailTraining_unlockTrainingButton);


            // The mode-selection sheet is inflated once and attached to the dialog, so its views
            // are looked up on the inflated view rather than on the activity.
            View view = LayoutInflater.Inflate(Resource.Layout.BottomSheetMode, null);
            _bottomSheetDialog.SetContentView(view);

            _outdoorButton = view.FindViewById<LinearLayout>(Resource.Id.bottomSheetMode_outdoorButton);
            _indoorRunButton = view.FindViewById<LinearLayout>(Resource.Id.bottomSheetMode_indooRunButton);
            _indoorCyclingButton = view.FindViewById<LinearLayout>(Resource.Id.bottomSheetMode_indooCyclingButton);
            _ellipticalButton = view.FindViewById<LinearLayout>(Resource.Id.bottomSheetMode_ellipticalButton);

            _titleTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_title);
            _textTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_text);

            _outdoorTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_outdoorTextView);
            _indoorRunTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_indoorTextView);
            _indoorCyclingTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_indoorCyclingTextView);
            _ellipticalTextView = view.FindViewById<TextView>(Resource.Id.bottomSheetMode_ellipticalTextView);

            _titleTextView.Text = _resourceManager.GetString("app-plan-trainingMode", _cultureInfo);
            _textTextView.Text = _resourceManager.GetString("app-plan-trainingModeText", _cultureInfo);

            _outdoorTextView.Text = _resourceManager.GetString("app-plan-trainingModeOutdoor", _cultureInfo);
            _indoorRunTextView.Text = _resourceManager.GetString("app-plan-trainingModeIndoor", _cultureInfo);
            _indoorCyclingTextView.Text = _resourceManager.GetString("app-plan-trainingModeIndoorCycling", _cultureInfo);
            _ellipticalTextView.Text = _resourceManager.GetString("app-plan-trainingModeElliptical", _cultureInfo);

            // Outdoor and indoor running share RunningTraining and differ only in field type.
            // Cycling and elliptical are indoor only.
            _outdoorButton.Click += (sender, e) => { HandleBottomSheetChoice(ActivityType.RunningTraining, FieldType.Outdoor); };
            _indoorRunButton.Click += (sender, e) => { HandleBottomSheetChoice(ActivityType.RunningTraining, FieldType.Indoor); };
            _indoorCyclingButton.Click += (sender, e) => { HandleBottomSheetChoice(ActivityType.IndoorCycling, FieldType.Indoor); };
            _ellipticalButton.Click += (sender, e) => { HandleBottomSheetChoice(ActivityType.Elliptical, FieldType.Indoor); };

            _unlockTrainingsButton.Click += ((a, b) => {
                this.StartActivity(typeof(SubscriptionActivity));
            });

            // Both buttons start disabled and are enabled only by the subscription or
            // training-count check in OnCreate.
            _letsGoButton.Enabled = false;
            _calendarButton.Enabled = false;

            _calendarButton.Click += ((a, b) =>
            {
                AddToCalendar();
            });
        }

        private void PresentField()
        {
            _bottomSheetDialog.Show();

        }

        /// <summary>
        /// Indoor modes need a connected Bluetooth LE device, as only a heart-rate sensor can guide
        /// them. Without one an alert is shown and nothing starts.
        /// </summary>
        private void HandleBottomSheetChoice(ActivityType activity, FieldType field)
        {
            if (field == FieldType.Indoor)
            {
                if (!Plugin.BLE.CrossBluetoothLE.Current.Adapter.ConnectedDevices.Any())
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.AlertDialogBox);
                    alert.SetMessage(_resourceManager.GetString("app-plan-needHR", _cultureInfo));
                    alert.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
                    alert.SetNeutralButton("ok", (a, b) => { });
                    alert.Create().Show();
                    return;
                }
            }

            // Moves every item's HeartrateMax by the difference from the offset already applied,
            // so repeated choices do not stack. Example: 150 bpm becomes 142 on choosing cycling,
            // and returns to 150 if outdoor running is chosen next.
            int offset = activity == ActivityType.IndoorCycling ? -8 : 0;
            if (offset != _heartrateOffset)
            {
                int delta = offset - _heartrateOffset;
                // All is used to visit each item; the lambda returns true so no item is skipped.
                _trainingItems.All(i => { i.HeartrateMax = i.HeartrateMax + delta; return true; });
                _heartrateOffset = offset;
            }

            BeginSelectedTraining(activity, field);
        }

        /// <summary>
        /// Starts the session with the current items. Without items it returns to the home screen
        /// and asks it to show a no-items popup.
        /// </summary>
        private void BeginSelectedTraining(ActivityType activity, FieldType field)
        {
            if (_trainingItems != null)
            {
                // The item list goes through a static property on SessionActivity, as the intent
                // itself carries only the ids, mode and distance.
                SessionActivity.TrainingItems = _trainingItems;

                var intent = new Intent(this, typeof(SessionActivity));
                intent.PutExtra("isTraining", true);
                intent.PutExtra("trainingId", this._training.Id);
                intent.PutExtra("activityType", (int)activity);
                intent.PutExtra("fieldType", (int)field);
                intent.PutExtra("aproximativeDistance", _distance);

                this.StartActivity(intent);
            }
            else
            {
                var intent = new Intent(this, typeof(HomeActivity));
                intent.PutExtra("showNoTrainingItemsPopUp", true);
                this.StartActivity(intent);
            }
        }

        /// <summary>
        /// Opens the calendar app's new-event screen with a title and the item summary filled in.
        /// The user picks the time and saves it there.
        /// </summary>
        private void AddToCalendar()
        {
            Intent calIntent = new Intent(Intent.ActionInsert);
            calIntent.SetData(global::Android.Provider.CalendarContract.Events.ContentUri);
            calIntent.PutExtra("title", _resourceManager.GetString("app-plan-CalendarAddedTitle", _cultureInfo));
            calIntent.PutExtra("description", GenerateCalendarDescription());

            StartActivity(calIntent);
        }

        /// <summary>
        /// Builds one line of text from all items, each entry ending with two spaces.
        /// </summary>
        private string GenerateCalendarDescription()
        {
            string description = "";

            foreach (var trainingItem in _trainingItems)
            {
                // Rebuilding the span keeps hours, minutes and seconds but drops any days and
                // milliseconds, so it prints like 00:05:00.
                TimeSpan span = new TimeSpan(trainingItem.Duration.Hours, trainingItem.Duration.Minutes, trainingItem.Duration.Seconds);

                // Items with top speed above 0.01 km/h are listed with label, duration, speed and
                // heart rate, for example "Run - 00:05:00 - 8.0km/h - 150bpm". Slower items are
                // listed as active rest with only their duration.
                if (trainingItem.SpeedMax > 0.01)
                {
                    description = description + trainingItem.TrainingLabel;
                    description = description + " - ";
                    description = description + span;
                    description = description + " - ";
                    description = description + trainingItem.SpeedMax.ToString("f1") + "km/h";
                    description = description + " - ";
                    description = description + (int)trainingItem.HeartrateMax + "bpm";
                    description = description + "  ";
                }
                else
                {
                    description = description + _resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo);
                    description = description + " - ";
                    description = description + span;
                    description = description + "  ";
                }
            }

            return description;
        }

    }
}
