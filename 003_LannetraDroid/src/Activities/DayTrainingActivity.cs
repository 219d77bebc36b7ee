/*
 * Shows the stored training plan as four weekly tabs above a list of that week's training days,
 * and lets the user open a day or delete the plan. OnCreate prepares the window, toolbar and
 * helpers, then LoadPlan reads the plan from local storage. If the plan exists and has not
 * expired, InitializeViewComponents works out which weeks hold trainings and which tab matches
 * today, and builds the tab fragments with their date ranges; LoadPlan then fills the day list for
 * that tab. Selecting another tab rebuilds the list for that week, and tapping a day starts
 * DetailTrainingActivity with the row position and week number. Deleting calls the server first
 * and clears the local copy only after that call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views.InputMethods;
using Android.Widget;
using CrashlyticsKit;
using LanneTra.BLL.Json;
using LanneTra.BLL.Requests;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Fragments;
using LanneTra.Droid.Library;
using LanneTra.Resources.Strings;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using Android.Support.V7.App;
using Android.Views;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Locked to portrait. All the state below is filled in OnCreate and LoadPlan, and later read
    /// by the tab, list and menu handlers.
    /// </summary>
    [Activity(Label = "DayTrainingActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DayTrainingActivity : AppCompatActivity
    {

        /**
        *   RESOURCES INITIALIZATION
        */
        # region Resources Initialization

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        # endregion

        # region Typeface def
        private Typeface _mavenRegularTypeface;
        # endregion

        # region requests
        /// <summary>
        /// Used only by DeletePlanAsync, together with _token.
        /// </summary>
        private IApiRequests _request;
        # endregion

        # region Token Declaration
        /// <summary>
        /// Read once in OnCreate and sent with the delete request.
        /// </summary>
        string _token;
        private LocalStorageManager _localStorageManager;
        # endregion

        # region JsonConvert Library
        private JsonManager _jsonManager;
        # endregion

        # region View declaration

        private TextView _titleTextView;
        private TextView _weekTextView;
        private TextView _nTextView;
        private TextView _weekLabelTextView;
        private ListView _dayListView;
        private ProgressBar _progressBar;
        private LinearLayout _globalLinearLayout;
        #endregion

        # region Adapter declaration
        private LanneTra.Droid.Adapters.DayAdapter _dayListViewAdapter;
        # endregion

        # region List Declarations
        /// <summary>
        /// Rebuilt from scratch on every InitializeListViewAdapter call, so it only ever holds the
        /// rows of one week.
        /// </summary>
        private List<DayItemDTO> _dayItems;
        # endregion

        # region fragment Declaration
        private Android.Support.V4.App.Fragment _currentFragment;
        private DaysTabFragment _weekOneFragment;
        private DaysTabFragment _weekTwoFragment;
        private DaysTabFragment _weekThreeFragment;
        private DaysTabFragment _weekFourFragment;
        # endregion

        # region informations needed to switch activity

        #endregion

        private ViewPager _viewPager;
        private TabLayout _tabLayout;
        private CirclePageIndicator _mIndicator;
        /// <summary>
        /// How many of the four weeks actually hold trainings (1 to 4). InitializeViewComponents
        /// sets it from the weeks that are present.
        /// </summary>
        private int _nbrPage;
        /// <summary>
        /// Overwritten during loading. InitializeViewComponents sets it to a zero-based week,
        /// LoadPlan sets it to _index, and a tab change sets it to the tab position plus one.
        /// </summary>
        private int _currentWeek = 1;
        private Toolbar _toolbar;
        /// <summary>
        /// The plan read from local storage. Null or expired means the screen stays hidden and only
        /// the alert is shown.
        /// </summary>
        private SubCycleDTO _subCycle;
        private NetworkConnectionManager _networkConnectionManager;
     
        private int _selectedWeek;
        private int _selectedDay;
        private UserDTO _userProfile;
        /// <summary>
        /// Zero-based tab to open first. It is computed in InitializeViewComponents and must be set
        /// before SetupViewPager and the first list build read it.
        /// </summary>
        private int _index;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CrashlyticsKit.Crashlytics.Instance.Log("OnCreateDayTrainingActivity");
            // Above API level 19, the layout is drawn behind a transparent status bar. Older
            // versions just get AppTheme, and their toolbar is still padded by GetStatusBarHeight
            // below.
            if ((int)global::Android.OS.Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(global::Android.Graphics.Color.Transparent);
            }
            else
                SetTheme(Resource.Style.AppTheme);

            SetContentView(Resource.Layout.activity_day_training);

            this._resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            this._cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // The thread culture is passed through CultureInfoManager, and every resource string
            // in this activity is looked up with the resulting _cultureInfo.
            this._cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
            _localStorageManager = new LocalStorageManager();
            _jsonManager = new JsonManager();
            _networkConnectionManager = new NetworkConnectionManager(this, null);
            _request = new JsonApiRequests();
            _token = _localStorageManager.ReadToken(this);

        

            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // The layout extends under the status bar, so the toolbar is made taller and padded at
            // the top by the bar's height to keep its content visible. If the height lookup fails,
            // it returns 0 and the toolbar keeps its own size.
            int statusBarHeight = this.GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBarHeight + _toolbar.PaddingTop, _toolbar.PaddingRight, _toolbar.PaddingBottom);
            var layoutParameters = this._toolbar.LayoutParameters;
            layoutParameters.Height += statusBarHeight;
            _toolbar.LayoutParameters = layoutParameters;
            _toolbar.Title =  this._resourceManager.GetString("app-dayTraining-title", this._cultureInfo);
            SetSupportActionBar(_toolbar);
            _toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_white);
            // The arrow goes home through ReturnToActivity. It is handled by this event and not by
            // OnOptionsItemSelected.
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            GradientDrawable gradientDrawable = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { new Color(53,96,139), new Color(140,152,165) });
            gradientDrawable.SetCornerRadius(0);
            _toolbar.Background = gradientDrawable;
            
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progress);
            _globalLinearLayout = FindViewById<LinearLayout>(Resource.Id.globalLinearLayout);
            // Kept hidden until LoadPlan finds a valid plan, so a missing or expired plan leaves
            // only the alert on an empty screen.
            _globalLinearLayout.Visibility = ViewStates.Invisible;
            _progressBar.IndeterminateDrawable.SetColorFilter(Color.ParseColor("#f90202"), PorterDuff.Mode.SrcAtop);
            // Must be read before LoadPlan, which reads the profile's Subscriptions to choose the
            // toolbar title.
            _userProfile = _localStorageManager.ReadUserProfile(this);

           LoadPlan();

            InitializeFontTypeFace();

     


        }

        # region Custom Back Button
        /// <summary>
        /// Starts HomeActivity instead of calling the base method, so the back key does not finish
        /// this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            StartActivity(typeof(HomeActivity));
        }
        # endregion

        # region Status Bar

        /// <summary>
        /// Reads the platform's "status_bar_height" dimension resource. Returns 0 when the
        /// identifier is not found.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int statusBarHeightID = Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (statusBarHeightID > 0)
            {
                result = Resources.GetDimensionPixelSize(statusBarHeightID);
            }
            return result;
        }
        # endregion

        # region Toolbar Listener

        void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            ReturnToActivity();
        }
        #endregion

        #region View Pager
        /// <summary>
        /// Always adds all four fragments, whatever _nbrPage is. The fragments and _index must
        /// already be set by InitializeViewComponents, and the indicator is bound to the pager
        /// after the adapter is attached.
        /// </summary>
        public void SetupViewPager(ViewPager viewPager)
        {

            List<Android.Support.V4.App.Fragment> viewPagerList = new List<Android.Support.V4.App.Fragment>();
            Java.Lang.ICharSequence[] titles = global::Android.Runtime.CharSequence.ArrayFromStringArray(new string[] { "Sem 1", "Sem 2" , "Sem 3", "Sem 4" });
            viewPagerList.Add(_weekOneFragment);
            viewPagerList.Add(_weekTwoFragment);
            viewPagerList.Add(_weekThreeFragment);
            viewPagerList.Add(_weekFourFragment);
          
            ViewPagerAdapter viewPagerAdapter = new ViewPagerAdapter(this.SupportFragmentManager, viewPagerList, titles);
            viewPager.Adapter = viewPagerAdapter;
            // Moves to the tab for today with a smooth scroll. PageSelected is subscribed only
            // after this method returns, so no page change raised here rebuilds the list.
            viewPager.SetCurrentItem(_index,true);
            this._mIndicator = this.FindViewById<CirclePageIndicator>(Resource.Id.pagerIndicator);
            this._mIndicator.SetViewPager(viewPager);
        }
        #endregion

        # region Load plan
        /// <summary>
        /// The order here matters. InitializeViewComponents finds the list view and computes
        /// _index, and only then can InitializeListViewAdapter fill the list for week _index + 1.
        /// </summary>
        private  void LoadPlan()
        {

            _subCycle = this._localStorageManager.GetPlanAsync(this.ApplicationContext);
            if (_subCycle != null)
            {
                // Compares dates only, so a plan that expires today is still shown.
                if (_subCycle.ExpirationDate.Date >= System.DateTime.Today.Date)
                {

                    // view pager 
                    InitializeViewComponents();
                    InitializeListViewAdapter(_index +1  );
                    this._currentWeek = _index;
                    _globalLinearLayout.Visibility = ViewStates.Visible;
                    // setting subscription name :
                    var hasSubscription = false;
                    // Only the first subscription is looked at. Its label becomes the title only
                    // when it has a coaching plan goal; otherwise the title comes from the plan's
                    // own goal.
                    if (_userProfile.Subscriptions != null && _userProfile.Subscriptions.Any())
                    {
                        if (_userProfile.Subscriptions.FirstOrDefault().CoachingPlanGoal != null)
                        {
                            hasSubscription = true;
                        }
                    }
                    if (hasSubscription)
                    {
                        SupportActionBar.Title = _userProfile.Subscriptions.FirstOrDefault().SubcriptionLabel;
                    }
                    else
                    {
                        // For _21_5 and any goal not listed, the title set in OnCreate stays.
                        switch (_subCycle.CoachingPlanGoal)
                        {
                            case CoachingPlanGoal._21_5:
                                break;
                            case CoachingPlanGoal.RunningImprovement:
                                SupportActionBar.Title = _resourceManager.GetString("app-planGoal-runningImprovement", _cultureInfo);
                                break;
                            case CoachingPlanGoal.RunningFiveTenKilometers:
                                SupportActionBar.Title = "5/10km";
                                break;
                            case CoachingPlanGoal.RunningHalfMarathon:
                                SupportActionBar.Title = _resourceManager.GetString("app-feature-halfMarathon", _cultureInfo);
                                break;
                            case CoachingPlanGoal.RunningMarathon:
                                SupportActionBar.Title = _resourceManager.GetString("app-feature-marathon", _cultureInfo);
                                break;
                            case CoachingPlanGoal.Walking:
                                SupportActionBar.Title = _resourceManager.GetString("app-planGoal-walkAndRun", _cultureInfo);
                                break;
                            case CoachingPlanGoal.WeightLoss:
                                SupportActionBar.Title = _resourceManager.GetString("app-planCreator-weightLoss", _cultureInfo);
                                break;
                            default:
                                break;

                        }
                    }
                    return;
                }
            }

            // Reached when no plan is stored or it has expired. The OK button leads back to
            // HomeActivity.
            var alert = new AlertDialog.Builder(this, Resource.Style.CustomAlertDialog);
            alert.SetMessage(_resourceManager.GetString("app-menu-noSub", _cultureInfo));
            alert.SetTitle(_resourceManager.GetString("app-caution", _cultureInfo));
            alert.SetNeutralButton(_resourceManager.GetString("okText", _cultureInfo), (s,a) =>
            {
                ReturnToActivity();
            });
            alert.Create().Show();
        }

        /// <summary>
        /// Starts HomeActivity without finishing this activity. The toolbar arrow, the alert and
        /// the back key all go home this way.
        /// </summary>
        private void ReturnToActivity()
        {
            Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));
            this.StartActivity(intent);
        }


        # endregion

        # region List view Initialization
        /// <summary>
        /// Builds one row for each training whose TrainingWeekNumber equals week, keeping plan
        /// order, and attaches a new DayAdapter. Does nothing when no plan is loaded.
        /// </summary>
        private void InitializeListViewAdapter(int week)
        {

            // One-based counter that goes up for every row added, including rest, test and race
            // rows. Example: rows rest, training, training are labelled rest day, "Day 2", "Day
            // 3".
            int day = 1;


            if (_subCycle != null)
            {
                _dayItems = new List<DayItemDTO>();

                foreach (TrainingDTO training in _subCycle.Trainings)
                {

                    var message = string.Empty;
                    // week is one-based and matches TrainingWeekNumber. Tab position p shows week
                    // p + 1.
                    if (training.TrainingWeekNumber == week)
                    {
                        DayItemDTO dayItemDTO;
                        // The order of these checks decides the label. A day holding only a rest
                        // exercise is a resting day, shown as done with no duration. Any test
                        // exercise comes before the race-day rule, and so does a rest among other
                        // exercises, which makes a numbered training day.
                        if (training.Exercises.Count == 1 && training.Exercises.SingleOrDefault().ExerciseType == ExerciseType.Resting)
                        {
        
                            dayItemDTO = new DayItemDTO(_resourceManager.GetString("app-dayTraining-restingDay", _cultureInfo), TimeSpan.Zero, 0, true, false);
                        }
                        else if (training.Exercises.Any(e => e.ExerciseType == ExerciseType.FullSpeed))
                        {
                            // Any FullSpeed exercise makes the whole day a test day, whatever else
                            // the day holds.
                            dayItemDTO = new DayItemDTO(_resourceManager.GetString("app-dayTraining-testDay", _cultureInfo), training.TrainingDuration, training.Exercises.Count(), training.IsDone, true);
                        }
                        else if (training.Exercises.Any(e => e.ExerciseType == ExerciseType.Resting))
                        {
                            dayItemDTO = new DayItemDTO(string.Format("{0} {1}", _resourceManager.GetString("app-dayTraining-day", _cultureInfo), day), training.TrainingDuration, training.Exercises.Count(), training.IsDone, true);
                        }
                        else if (_subCycle.CoachingPlanGoal != CoachingPlanGoal.RunningImprovement && _subCycle.MonthNumber == 6 && training.TrainingWeekNumber == 4 && training == _subCycle.Trainings.LastOrDefault())
                        {
                            dayItemDTO = new DayItemDTO(_resourceManager.GetString("app-dayTraining-raceDay", _cultureInfo), TimeSpan.Zero, 0, true, false);
                        }
                        else
                        {
                            dayItemDTO = new DayItemDTO(string.Format("{0} {1}", _resourceManager.GetString("app-dayTraining-day", _cultureInfo), day), training.TrainingDuration, training.Exercises.Count(), training.IsDone, true);
                        }



                        _dayItems.Add(dayItemDTO);
                        day = day + 1;
                    }
                }

                _dayListViewAdapter = new LanneTra.Droid.Adapters.DayAdapter(this, _dayItems);
                _dayListView.Adapter = _dayListViewAdapter;
            }
        }
      
        #endregion

        # region Font Typeface definition
        private void InitializeFontTypeFace()
        {
            _mavenRegularTypeface = Typeface.CreateFromAsset(Assets, "fonts/Maven Pro Regular.otf");
        }
        # endregion

        # region Activity Display
        private void InitializeActivityText()
        {

            // Needs at least one training; indexing an empty list throws. If the first training is
            // not done, the week is 1. Otherwise it is the week number of the first done training
            // in plan order.
            if (_subCycle.Trainings[0].IsDone == false)
            {
                this._currentWeek = 1;
            }
            else
            {
                foreach (TrainingDTO training in _subCycle.Trainings)
                {
                    if (training.IsDone)
                    {
                        this._currentWeek = training.TrainingWeekNumber;
                        break;
                    }
                }
            }

            _weekTextView.Text = this._currentWeek.ToString();
            _weekLabelTextView.Text = this._resourceManager.GetString("app-contentWeek-week", this._cultureInfo);
            _titleTextView.Text = this._resourceManager.GetString("app-dayTraining-title", this._cultureInfo);
        }
        # endregion

        #region Initialize View Components

        /// <summary>
        /// Works out which weeks the plan covers and which one today falls in. It then builds the
        /// four tab fragments with their week numbers and date ranges, and wires the pager and list
        /// events.
        /// </summary>
        private void InitializeViewComponents()
        {

            # region Initialize views

            var message = string.Empty;
            var monthNumber = _subCycle.MonthNumber;


            # endregion
            #region Counting the week returned by the api

            var expirationdate = _subCycle.ExpirationDate;
            // The four weeks start 28, 21, 14 and 7 days before expiry, one boundary for each of
            // the four tabs. Example: expiry on day 30 gives 2, 9, 16 and 23.
            var week1Start = expirationdate.AddDays(-28);
            var week2Start = expirationdate.AddDays(-21);


            // Together these split the last 28 days before expiry into four 7-day ranges. A tab's
            // range ends on the start date of the next tab.
            var week3Start = expirationdate.AddDays(-14);
            var week4Start = expirationdate.AddDays(-7);

            // Only weeks 1 to 3 are counted; week 4 is taken as present. Example: trainings in
            // weeks 2 to 4 give 3 pages, weeks 3 and 4 give 2, week 4 alone gives 1, and all weeks
            // give 4.
            List<TrainingDTO> trainingOne = _subCycle.Trainings.Where(t => t.TrainingWeekNumber == 1).ToList();
            List<TrainingDTO> trainingTwo = _subCycle.Trainings.Where(t => t.TrainingWeekNumber == 2).ToList();
            List<TrainingDTO> trainingThree = _subCycle.Trainings.Where(t => t.TrainingWeekNumber == 3).ToList();

            # region This method count numbers of week in a cycle
            if ((trainingOne == null || !trainingOne.Any()) && trainingTwo != null && trainingTwo.Any())
            {
                this._nbrPage = 3;
            }
            else if ((trainingTwo == null || !trainingTwo.Any()) && trainingThree != null && trainingThree.Any())
            {
                this._nbrPage = 2;
            }
            else if (trainingThree == null || !trainingThree.Any())
            {
                this._nbrPage = 1;
            }
            else
            {
                this._nbrPage = 4;
            }

            #endregion


            // Picks the zero-based position of today among the weeks that exist, by comparing the
            // current time with the week boundaries. Example: with 2 pages (weeks 3 and 4), any
            // time before week4Start is 0 and anything later is 1. With 1 page it is always 0.
            switch (this._nbrPage)
            {
                case 1:
                    this._currentWeek = 0;
                    break;
                case 2:
                    if (System.DateTime.Now < week4Start)
                    {
                        this._currentWeek = 0;
                    }
                    else
                    {
                        this._currentWeek = 1;
                    }
                    break;
                case 3:
                    if (System.DateTime.Now >= week4Start)
                    {
                        this._currentWeek = 2;
                    }
                    else if (System.DateTime.Now >= week3Start)
                    {
                        this._currentWeek = 1;
                    }
                    else
                    {
                        this._currentWeek = 0;
                    }
                    break;

                case 4:
                    if (System.DateTime.Now >= week4Start)
                    {
                        this._currentWeek = 3;
                    }
                    else if (System.DateTime.Now >= week3Start)
                    {
                        this._currentWeek = 2;
                    }
                    else if (System.DateTime.Now >= week2Start)
                    {
                        this._currentWeek = 1;
                    }
                    else
                    {
                        this._currentWeek = 0;
                    }
                    break;

            }


            // Shifts the position past the tabs of missing leading weeks. Example: 3 pages and a
            // time between week3Start and week4Start give _currentWeek 1, so _index is 1 + 1 = 2,
            // the third tab, and the list shows week 3.
            _index = (_currentWeek) + (4-_nbrPage);


#endregion
            # region Sample Program
            // Absolute week numbers within the program, four per month. Example: MonthNumber 2
            // gives 5, 6, 7 and 8.
            var week1 = ((monthNumber - 1) * 4) + 1;
            var week2 = ((monthNumber - 1) * 4) + 2;
            var week3 = ((monthNumber - 1) * 4) + 3;
            var week4 = ((monthNumber - 1) * 4) + 4;
            


            // Goals other than _21_5 and RunningImprovement show a countdown of weeks before the
            // challenge. Each number w becomes 24 - w + 1. Example: 5 becomes 20 and 8 becomes 17.
            if (_subCycle.CoachingPlanGoal != CoachingPlanGoal._21_5 && _subCycle.CoachingPlanGoal !=CoachingPlanGoal.RunningImprovement)
            {


                message = this._resourceManager.GetString("app-contentWeek-weekBeforeChallenge", this._cultureInfo);

                week1 = 24 - week1 + 1;
                week2 = 24 - week2 + 1;
                week3 = 24 - week3 + 1; 
                week4 = 24 - week4 + 1;

            }
            else
            {
                message = this._resourceManager.GetString("app-contentWeek-week", this._cultureInfo);
            }

            // The "d" short date format uses the current thread culture, not _cultureInfo. The
            // labels around the dates come from resources in _cultureInfo.
            string plan1Date =
                   $@"{_resourceManager.GetString("app-contentWeek-from", _cultureInfo)} {week1Start.Date.ToString("d")}" +
                   $" {_resourceManager.GetString("app-contentWeek-to", _cultureInfo)} {week2Start.Date.ToString("d")}";


            string plan2Date =
                      $@"{_resourceManager.GetString("app-contentWeek-from", _cultureInfo)} {week2Start.Date.ToString("d")}" +
                    $" {_resourceManager.GetString("app-contentWeek-to", _cultureInfo)} {week3Start.Date.ToString("d")}";

            string plan3Date =
                      $@"{_resourceManager.GetString("app-contentWeek-from", _cultureInfo)} {week3Start.Date.ToString("d")}" +
                    $" {_resourceManager.GetString("app-contentWeek-to", _cultureInfo)} {week4Start.Date.ToString("d")}";

            string plan4Date =
                     $@"{_resourceManager.GetString("app-contentWeek-from", _cultureInfo)} {week4Start.Date.ToString("d")}" +
                   $" {_resourceManager.GetString("app-contentWeek-to", _cultureInfo)} {expirationdate.Date.ToString("d")}";
            // All four tabs get the same message; only the week number and date range differ.
            _weekOneFragment = new DaysTabFragment(message, week1, plan1Date);
            _weekTwoFragment = new DaysTabFragment(message, week2, plan2Date);
            _weekThreeFragment = new DaysTabFragment(message, week3, plan3Date);
            _weekFourFragment = new DaysTabFragment(message, week4, plan4Date);

            # endregion

            # region View Page and Listview
            _viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            // Must be found before LoadPlan calls InitializeListViewAdapter, which sets this list
            // view's adapter.
            _dayListView = FindViewById<ListView>(Resource.Id.list_view_days);
            SetupViewPager(_viewPager);
            _viewPager.PageSelected += _viewPager_PageSelected;

            _dayListView.ItemClick += _dayListView_ItemClick;
            # endregion


           


        }

        /** 
         * on clicking the list item ( day item) the day training details being displayed 
         * 
         * */

        void _dayListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            // Zero-based row position within the list of the currently shown week.
            this._selectedDay = e.Position;
            // Tab position plus one is the same week number InitializeListViewAdapter used for the
            // visible list.
            this._selectedWeek = this._viewPager.CurrentItem + 1;
            Intent intent = new Intent(this, typeof(DetailTrainingActivity));
            intent.PutExtra("selectedday", this._selectedDay);
            intent.PutExtra("selectedweek", this._selectedWeek);
            this.StartActivity(intent);

        }

        #endregion


        #region ViewPager

        /// <summary>
        /// 
        /// This method vary the list view items regarding the selection in the view pager 
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _viewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Rebuilds the rows and adapter for week position + 1 each time a tab is selected.
            this.InitializeListViewAdapter((e.Position + 1));
            this._currentWeek = e.Position + 1;
        }
        #endregion

        #region Menu


        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The only menu entry. It is always placed in the overflow menu.
            menu.Add(this._resourceManager.GetString("app-subscription-DeletePlan", this._cultureInfo)).SetShowAsAction(ShowAsAction.Never);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Does not check which item was chosen. Any selection that reaches here opens the delete
        /// confirmation, and only "yes" starts the deletion.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            var alert = new AlertDialog.Builder(this, Resource.Style.CustomAlertDialog);
            alert.SetMessage(this._resourceManager.GetString("app-subscription-confirmDelete", this._cultureInfo));
            alert.SetTitle(this._resourceManager.GetString("app-caution", this._cultureInfo));
            alert.SetPositiveButton(this._resourceManager.GetString("yesText", this._cultureInfo), (s, a) =>
            {
                // The returned task is not awaited. The dialog closes at once, and success or
                // failure is handled inside DeletePlanAsync.
                this.DeletePlanAsync();
            });
            
            alert.SetNegativeButton(this._resourceManager.GetString("noText", this._cultureInfo), delegate { });
            alert.Create().Show();

            return base.OnOptionsItemSelected(item);
        }



        /// <summary>
        /// Asks the server to delete the plan first, then removes the local copy and goes home. If
        /// the request or the local removal throws, the alert is shown and this screen stays open.
        /// </summary>
        private async Task DeletePlanAsync()
        {
            try
            {
                await _request.DeletePlanAsync(_token, this._subCycle.Id);
                this._localStorageManager.DeletePlanLocally(this);
                StartActivity(typeof(HomeActivity));
            }
            catch (Exception ex) {
                var alert = new AlertDialog.Builder(this, Resource.Style.CustomAlertDialog);
                alert.SetMessage(this._resourceManager.GetString("app-subscription-planNotDeleted", this._cultureInfo));
                alert.SetTitle(this._resourceManager.GetString("app-caution", this._cultureInfo));
                alert.SetNeutralButton(this._resourceManager.GetString("okText", this._cultureInfo), delegate { });
                alert.Create().Show();
            }
        }

        #endregion
    }
}
