/*
 * Runs the onboarding screen shown before a first fitness test. It shows intro pages in a
 * ViewPager that moves forward by itself every 15 seconds, loads the user's profile, and then
 * either starts the test or offers to put it in the calendar. OnCreate sets up the views and
 * strings, starts the timer and then awaits GetProfile, which reads the profile from local storage
 * and falls back to the API using the stored token. The profile kept in _user decides whether the
 * start button works, goes to analytics, and supplies the gender and birth year that
 * BuildStressTestItems needs. Starting the test hands the built item list and the static
 * _requirements to SessionActivity through its static properties. Skipping opens a calendar insert
 * screen and, when that screen returns, HomeActivity.
 */
using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Library;
using LanneTra.Resources;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using static Android.Support.V4.View.ViewPager;

namespace LanneTra.Droid
{
 
    /// <summary>
    /// Locked to portrait, so rotation never recreates the activity and never restarts the timer or
    /// the profile load.
    /// </summary>
    [Activity(Label = "IntroActivity",ScreenOrientation = ScreenOrientation.Portrait)]
    public class FirstTestIntroActivity : FragmentActivity
    {
        /// <summary>
        /// Set in OnCreate before InitializeViewComponents runs, because that method already reads
        /// strings through it.
        /// </summary>
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        ViewPager _viewPager;
        CirclePageIndicator _indicator;
        Button _goToTestButton;
        TextView _skipTextView;

        Handler _handler;
        Java.Lang.Runnable _runnable;
        /// <summary>
        /// Interval in milliseconds between automatic page changes, so 15000 means 15 seconds.
        /// </summary>
        int DELAY = 15000;

        private LocalStorageManager _localStorageManager;
        private LanneTra.BLL.Requests.IApiRequests _request;
        /// <summary>
        /// Stays null until GetProfile finds a profile; the start button and the analytics calls
        /// check it before use.
        /// </summary>
        UserDTO _user;


        /// <summary>
        /// Static, so its value is shared by every instance and is passed as-is to SessionActivity
        /// when the test starts.
        /// </summary>
        public static DrariZo.Models.DTO.CoachingPlanRequirementsDTO _requirements;


        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Comprobamos la versión del sistema operativo
            if ((int)Build.VERSION.SdkInt > 19)
            {
                // From SDK versions above 19, the layout extends behind a transparent status bar;
                // InitializeViewComponents grows the header by the status bar height to make room.
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                // Set before SetContentView so the theme applies to the views that are inflated
                // next.
                SetTheme(Resource.Style.AppTheme);
            }

            SetContentView(Resource.Layout.IntroFirstTestLayout);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // The thread's culture is only a starting point; the value returned by
            // DetermineCulture is used for every string lookup in this activity.
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            // Buscamos el Culture
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _request = new BLL.Requests.JsonApiRequests();

            // Must follow SetContentView, since it looks up views by id, and must follow the
            // resource manager setup, since it sets button texts.
            InitializeViewComponents();
            InitializeFontTypeFace();

            // Inicializamos el Adapter
            PagerAdapter adapter = new FirestTestIntroPagerAdapter(SupportFragmentManager);

            _viewPager.Adapter = adapter;
            // The indicator is bound after the adapter is set, so it can read the page count.
            _indicator.SetViewPager(_viewPager);

            _handler = new Handler();
            // The runnable re-posts itself after each step, which makes a repeating timer. With
            // three pages it moves to page 1 at 15 s and to page 2 at 30 s. At 45 s it sees the
            // last page and stops. A manual swipe also changes CurrentItem, so the timer continues
            // from wherever the user is.
            _runnable = new Java.Lang.Runnable(() => 
            {
                // Si estoy en el ultimo paso caducamos la actividad y sino cambiamos de posisión
                if (_viewPager.CurrentItem < _viewPager.Adapter.Count - 1)
                {
                    RunOnUiThread(() => _viewPager.CurrentItem = _viewPager.CurrentItem + 1);

                    _handler.PostDelayed(_runnable, DELAY);
                }
                else
                {
                    _handler.RemoveCallbacks(_runnable);
                }
            });

            // The first step is scheduled before the profile is awaited, so the pages turn whether
            // or not the profile loads.
            _handler.PostDelayed(_runnable, DELAY);

            // Tenemos que aceder a los datos del usuario
            await GetProfile();

            // When the profile is still null here, an error dialog is already on screen, and its
            // Ok button opens HomeActivity.
            if (_user == null)
            {
                return;
            }

            // Reached only once a profile is known, either from storage or from the API.
            AnalyticsService.OnboardingTestPresentationEvent(this, _user);
        }


        async Task GetProfile()
        {
            // En primer lugar comprobamos si el perfil del usuario esta en local
           _user = _localStorageManager.ReadUserProfile(this);

            // The API is asked only when nothing is stored locally; a stored profile is used
            // without a network call.
            if (_user == null)
            {
                try
                {
                    var token = _localStorageManager.ReadToken(this);

                    // Comprobamos si dispone de token
                    if (token != string.Empty)
                    {
                        _user = await _request.GetUserProfileAsync(token);
                    }

                    // Si el perfil sigue siendo nulo vamos al catch y mostramos el error.
                    if (_user == null)
                    {
                        // A missing token and an empty API reply both end here, so they share the
                        // catch path with any exception thrown by the request.
                        throw new Exception();
                    }
                }
                catch (Exception e)
                {
                    // The dialog cannot be dismissed without pressing Ok, and Ok always leads to
                    // HomeActivity; nothing in this method retries the load.
                    Android.Support.V7.App.AlertDialog.Builder alertDialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyDialogTheme);

                    var messages = _resourceManager.GetString("app-profile-errorRetrievingProfile", _cultureInfo);
                    var title = _resourceManager.GetString("app-warning",_cultureInfo);

                    alertDialog.SetMessage(messages)
                        .SetTitle(title)
                        .SetCancelable(false)
                        .SetPositiveButton("Ok", delegate (object sender, DialogClickEventArgs args) 
                        {
                            StartActivity(typeof(Activities.HomeActivity));
                            return;
                        });

                    alertDialog.Create().Show();
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The timer is not posted again when the activity comes back, so after a stop the
            // pages no longer turn by themselves.
            _handler.RemoveCallbacks(_runnable);
        }


        /// <summary>
        /// Inicializa los atributos necesarios de las vistas 
        /// </summary>
        private void InitializeViewComponents()
        {
            int statusBarHeight = GetStatusBarHeight();

            // Indicamos el margen del header para que se adapte a los distintos tipos de pantallas
            View header = FindViewById<LinearLayout>(Resource.Id.IntroFirstTest_statusBar_linearLayout);
            ViewGroup.LayoutParams parameter = header.LayoutParameters;
            // Adds the status bar height to the header's height from the layout, so the header
            // content starts below the bar that the fullscreen flags draw over.
            parameter.Height = parameter.Height + statusBarHeight;
            header.LayoutParameters = parameter;

            _viewPager = FindViewById<ViewPager>(Resource.Id.IntroFirstTest_introTabs_viewpager);
            _indicator = FindViewById<CirclePageIndicator>(Resource.Id.IntroFirstTest_IntroIndicator_indicator);
            _goToTestButton = FindViewById<Button>(Resource.Id.IntroFirstTest_GoToTest_button);
            _skipTextView = FindViewById<TextView>(Resource.Id.ImproFirstTest_skip_textView);
            // Replaces all paint flags with underline only, which makes the skip text look like a
            // link.
            _skipTextView.PaintFlags = PaintFlags.UnderlineText;

            _skipTextView.Click += _skipTextView_Click;
            _goToTestButton.Click += _goToTestButton_Click;

            _goToTestButton.Text = _resourceManager.GetString("app-testPresentation-begin", _cultureInfo);
            _skipTextView.Text = _resourceManager.GetString("app-subscription-later", _cultureInfo);
        }

        private void _skipTextView_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that no page change fires while the calendar screen is
            // open.
            _handler.RemoveCallbacks(_runnable);
            AddToCalendar();
        }

        private void AddToCalendar()
        {
            Intent calendarIntent = new Intent(Intent.ActionInsert).SetData(CalendarContract.Events.ContentUri)
                .PutExtra("title", _resourceManager.GetString("app-onDemandTest-title", _cultureInfo))
                .PutExtra("description", "");
            // Request code 60 is the value OnActivityResult matches to continue to HomeActivity.
            StartActivityForResult(calendarIntent, 60);
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The result code is not checked, so HomeActivity opens whether the event was saved or
            // the calendar screen was cancelled.
            if (requestCode == 60)
            {
                Intent i = new Intent(ApplicationContext, typeof(HomeActivity));
                StartActivity(i);
            }
        }

        /// <summary>
        /// Crea las tipografias
        /// </summary>
        private void InitializeFontTypeFace()
        {
            // Both typefaces are loaded from paths relative to the app's assets folder and are
            // kept only in local variables.
            Android.Graphics.Typeface robotoCondensedLight = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Android.Graphics.Typeface robotoCondensedRegular = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
        }

        /// <summary>
        /// Método que Obtiene la medida en pixels de la barra de notificaciones
        /// </summary>
        /// <returns></returns>
        public int GetStatusBarHeight()
        {
            int result = 0;
            // GetIdentifier returns 0 when the platform has no such dimension, so in that case the
            // method returns 0 and the header keeps its layout height.
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// Without a call to the base method, the back button does nothing and the user must start
        /// or skip the test to leave.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        private void _goToTestButton_Click(object sender, EventArgs e)
        {
            // The test is built from the profile, so a tap does nothing until it has loaded.
            if (_user == null)
            {
                return;
            }

            // The timer is stopped so that no page change fires after SessionActivity is launched.
            _handler.RemoveCallbacks(_runnable);

            AnalyticsService.OnboardingBeginTestEvent(this, _user);

            Intent intent = new Intent(this, typeof(SessionActivity));
            // The data goes through static properties set before StartActivity, not through intent
            // extras; only the activity type and field type travel as int extras.
            SessionActivity.Requirements = _requirements;
            // This reads _user.Gender and Birthday, which the check above makes sure of.
            SessionActivity.TrainingItems = BuildStressTestItems();
            intent.PutExtra("activityType", (int)ActivityType.RunningTrainingFirstTest);
            intent.PutExtra("fieldType", (int)FieldType.Outdoor);
            StartActivity(intent);
        }

        /// <summary>
        /// Construimos el Stress Test
        /// </summary>
        /// <returns></returns>
        public List<TrainingItemDTO> BuildStressTestItems()
        {
            // Requires _user to be set; calling this public method before a profile is loaded
            // dereferences null.
            double maxFc;

            // Calculamos la fc 
            if (_user.Gender == Gender.Male)
            {
                // Age is taken as the difference of calendar years only, so a user whose birthday
                // has not yet come this year counts one year older. For a man born in 1990, in
                // 2024 the value is (220 - 34) * 0.65 = 120.9.
                maxFc = (220 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }
            else
            {
                // Every other gender uses the 226 base, as in the other two builders. For a user
                // born in 1990, in 2024 the value is (226 - 34) * 0.65 = 124.8. Only the warm-up
                // item receives this value; every other item passes 0.
                maxFc = (226 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            }

            // The fixed sequence is a 10-minute warm-up, then three knee-ups, three butt-kicks and
            // three sprints of 10 s each, with a 20 s rest after each of the first eight. After
            // the ninth comes a 3-minute long rest, then a 6-minute full-speed run and a 10-minute
            // regeneration. That makes 21 items lasting 33 min 10 s in total: 29 minutes plus 90 s
            // of exercises plus 160 s of short rests.
            List<TrainingItemDTO> trainingItemList = new List<TrainingItemDTO>()
            {
                // Entrada en calor
                new TrainingItemDTO(_resourceManager.GetString("app-stress-heatingTenMinuts", _cultureInfo),new TimeSpan(0,10,0),0d,maxFc,ExerciseType.Warmup,0,false,false,false,false,false),

                // RODILLAS RAPIDAS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.KneeUps,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // RODILLAS RAPIDAS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.KneeUps,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // RODILLAS RAPIDAS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.KneeUps,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // TALONES RAPIDOS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Buttkick,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // TALONES RAPIDOS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Buttkick,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // TALONES RAPIDOS 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Buttkick,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // CORRER 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Sprint,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // CORRER 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Sprint,0,false,false,false,false,false),

                // Descanso
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,0,20),0d,0d,ExerciseType.Resting,0,false,false,false,false,false),

                // CORRER 10"
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo),new TimeSpan(0,0,10),0d,0d,ExerciseType.Sprint,0,false,false,false,false,false),

                // Descanso 
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo),new TimeSpan(0,3,0),0d,0d,ExerciseType.LongRest,0,false,false,false,false,false),

                // Ejercicio tiempo real 6' test
                new TrainingItemDTO(_resourceManager.GetString("app-stress-sixMinutTest", _cultureInfo),new TimeSpan(0,6,0),0d,0d,ExerciseType.FullSpeed, 0, false,false,false,false,false),
                // Vuelta a la calma
                new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-regeneration", _cultureInfo),new TimeSpan(0,10,0),0d,0d,ExerciseType.RunningRegeneration,0,false,false,false,false,false),
            };

            // A new list is built on every call, so each test start gets fresh items in the
            // current culture.
            return trainingItemList;
        }
    }
}
