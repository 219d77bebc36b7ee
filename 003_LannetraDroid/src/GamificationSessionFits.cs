/*
 * Shows the fit points earned in a session as an animated list, then passes the total on to the
 * next screen. OnCreate reads the session figures from the intent extras, fills or reorders the
 * shared static PointsDictionary, and then either plays the animation or shows a no-points
 * message. AnimateFist runs first, and when its fly-in ends it starts AnimatePoints, which adds
 * one row per entry and then a total row. SetDetailFitViewText supplies each row's label, turning
 * a dictionary key into localized text that includes the stored kcal, step or distance figure
 * where relevant. The next button stays hidden until either path finishes, and its click sends the
 * summed points to GamificationTotalFitsActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.Graphics;
using DrariZo.Models.Enums;
using Android.Media;
using Android.Runtime;
using CrashlyticsKit;
using LanneTra.Droid.Helpers;
using LanneTra.Droid.Services;
using DrariZo.Models;
using DrariZo.Models.DTO;
using StringComparison = System.StringComparison;
using AlertDialog = Android.App.AlertDialog;
using LanneTra.Droid.Adapters;
using Lannetra.Droid.Models;

namespace LanneTra.Droid
{
    [Activity(Label = "GamificationSessionFits", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GamificationSessionFits : Activity
    {
        private Button _nextButton;
        private Button _shareButton;
        private ImageView _fistImageView;
        private int _points;
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private ListView _fitListView;
        private double _kcal;
        private bool _allSessionsDone;
        private bool _hasBetterMas;
        private int _steps;
        /// <summary>
        /// Static, so it outlives this activity instance. Keys are bonus event names as strings and
        /// values are points; the animation and the next button both read it after OnCreate has
        /// filled or sorted it.
        /// </summary>
        public static Dictionary<string, int> PointsDictionary;
        private LocalStorageManager _localStorageManager;
        private int _fitsBeforeUpdate;
        private double _distance;
        private double _duration;
        private FitAdapter _fitAdapter;
        private string _reasonNoFits;
        private TextView _noFitsReasonTextView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.GamificationSessionFits);
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            
            // Starts from the thread's culture and lets CultureInfoManager pick the culture used
            // for every resource lookup on this screen.
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            
            // Initialize the UI componenents  
            InitializeViewComponents();

            // initialize the text that will be shown in the activity
            InitializeActivityText();

            // Initialize the font type face used in this activity
            InitializeFontTypeFace();
            
            // Any failure while reading the extras is caught and ignored, so the affected fields
            // keep their defaults of zero or null.
            try
            {
                if (Intent.Extras != null)
                {
                    var extra = Intent.Extras;
                    if (Intent.HasExtra("kcal"))
                    {
                        // The calories extra is read as an int and widened into the double field.
                        _kcal = extra.GetInt("kcal");
                    }
                    if (Intent.HasExtra("steps"))
                    {
                        _steps = extra.GetInt("steps");
                    } 
                    if (Intent.HasExtra("fitsBeforeUpdate"))
                    {
                        _fitsBeforeUpdate = extra.GetInt("fitsBeforeUpdate");
                    }
                    if (Intent.HasExtra("distance"))
                    {
                        _distance = extra.GetDouble("distance");
                    }
                    if (Intent.HasExtra("reasonNoFits"))
                    {
                        // This is the only place _reasonNoFits is set, so it stays null when the
                        // extra is absent.
                        _reasonNoFits = extra.GetString("reasonNoFits", "-");
                    }
                }
            }
            catch (System.Exception)
            {
            }

            var fitListPointsDistribution = FitStorageManager.GetAllBonusFitPointsDistribution();
            var fitPointsDistribution = FitStorageManager.GetAllFitPointsDistribution();
            
            // Both distributions must be non-null and non-empty. Otherwise the screen records an
            // error and opens HomeActivity instead.
            if(fitListPointsDistribution != null && 
               fitPointsDistribution != null &&
               fitListPointsDistribution.Any() && 
               fitPointsDistribution.Any())
            {
                if (_steps > 0)
                {
                    // A fresh dictionary replaces whatever the static field held, so only the step
                    // entries remain when steps were passed.
                    PointsDictionary = new Dictionary<string, int>();
                    
                    // Awards one Step point value per full thousand steps, using integer division:
                    // 7500 steps gives 7500/1000 = 7, times the FitPoints of the Step entry.
                    PointsDictionary.Add(FitBonusEvent.Step.ToString(), _steps/1000 * fitListPointsDistribution.Where(b => b.BonusEvent == FitBonusEvent.Step)
                        .FirstOrDefault().FitPoints);
                    // The Steps10K bonus is added as a flat amount once the count reaches 7000.
                    if (_steps >= 7000)
                    {
                        PointsDictionary.Add(FitBonusEvent.Steps10K.ToString(), fitListPointsDistribution.Where(b => b.BonusEvent == FitBonusEvent.Steps10K)
                            .FirstOrDefault().FitPoints);
                    }

                }
                else
                {
                    // With no steps, the dictionary already in the static field is reordered by
                    // value, largest first, which sets the order in which AnimatePoints shows the
                    // rows.
                    PointsDictionary = PointsDictionary.OrderByDescending(a => a.Value).ToDictionary(p => p.Key, p => p.Value);
                }
                
                BugfenderService.LogDebug("Gamification","Total fits for session is " + PointsDictionary.Sum(p => p.Value));
                
                // A positive total runs the animation. A zero total hides the list and the fist
                // and shows the reason text and the next button straight away.
                if (PointsDictionary.Sum(a => a.Value) > 0)
                {
                    RunOnUiThread((() => AnimateFist()));
                }
                else
                {
                    _fitListView.Visibility = ViewStates.Gone;
                    _noFitsReasonTextView.Visibility = ViewStates.Visible;
                    _fistImageView.Visibility = ViewStates.Gone;
                    _nextButton.Visibility = ViewStates.Visible;
                    
                    // The reason extra is used as a resource key. When the extra is missing (the
                    // steps notification sends none), no reason is shown.
                    if (_reasonNoFits != null)
                        _noFitsReasonTextView.Text = _resourceManager.GetString(_reasonNoFits,_cultureInfo);
                }
            }
            else
            {
                // Records the missing distribution, then starts HomeActivity on top without
                // finishing this activity.
                CrashlyticsKit.Crashlytics.Instance.RecordException(new System.Exception("FIT distribution is null or empty"));
                
                var intentHomeActivity = new Intent(this.ApplicationContext, typeof(Activities.HomeActivity));
                this.StartActivity(intentHomeActivity);
            }
        }

        private void InitializeViewComponents()
        {
            _nextButton = FindViewById<Button>(Resource.Id.sessionPointsSummaryNextButton);
            // Invisible rather than Gone keeps the button's space in the layout; AnimatePoints or
            // the no-fits path makes it visible.
            _nextButton.Visibility = ViewStates.Invisible;
            _nextButton.Click += _nextButton_Click;

            _fitListView = FindViewById<ListView>(Resource.Id.fitListView);
            _noFitsReasonTextView = FindViewById<TextView>(Resource.Id.noFitsReasonTextView);
            _fistImageView = FindViewById<ImageView>(Resource.Id.fistImageView);
        }

        private void _nextButton_Click(object sender, EventArgs e)
        {
            // The session total is recomputed from PointsDictionary at click time and sent along
            // with fitsBeforeUpdate.
            var intent = new Intent(this.ApplicationContext, typeof(GamificationTotalFitsActivity));
            var extras = new Bundle();
            extras.PutInt("sessionPoints", PointsDictionary.Sum(p => p.Value));
            extras.PutInt("fitsBeforeUpdate", _fitsBeforeUpdate);
            intent.PutExtras(extras);
            
            StartActivity(intent);
        }

        private void _shareButton_Click(object sender, EventArgs e)
        {
            // Shows a fixed French placeholder message with one button whose handler does nothing,
            // so tapping it just closes the dialog.
            AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.CustomAlertDialog);
            alert.SetMessage("Bientôt disponible");
            alert.SetTitle("Partage de Fits");
            alert.SetNeutralButton("ok", (a, b) =>
            {
            });
            Dialog dialog = alert.Create();
            dialog.Show();
        }

        private void InitializeActivityText()
        {
            // _nextButton is only assigned in InitializeViewComponents, so this must run after
            // that call, as OnCreate does.
            _nextButton.Text = _resourceManager.GetString("app-continue", _cultureInfo);
        }

        private void InitializeFontTypeFace()
        {
            var fontRegular = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var fontBold = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            var fontItalic = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            _nextButton.Typeface = fontBold;
        }

        private void AnimateFist()
        {
            // A zero duration makes the fist jump instantly to (500, 500), rotated 40 degrees, so
            // the next animation can slide it back in.
            _fistImageView.Animate().X(500).Y(500).Rotation(40).SetDuration(0).Start();
            PlayTadaaSound();
            // Over 800 ms the fist returns to (0, 0) with no rotation. The end action then starts
            // a 10-pixel bob down and back every 500 ms that repeats without end, and begins the
            // point rows.
            _fistImageView.Animate().X(0).Y(0).Rotation(0).SetDuration(800).WithEndAction(new Java.Lang.Runnable(()=>
            {
                TranslateAnimation translateAnimation = new TranslateAnimation(0, 0, 0, 10);
                translateAnimation.RepeatCount = Animation.Infinite;
                translateAnimation.RepeatMode = RepeatMode.Reverse;
                translateAnimation.Duration = 500;
                _fistImageView.StartAnimation(translateAnimation);
                // The returned task is not awaited, so the end action returns while rows keep
                // appearing.
                AnimatePoints();
            })).Start();
        }

        private void PlayTadaaSound()
        {
            MediaPlayer player = MediaPlayer.Create(this, Resource.Raw.fitalert);
            player.Start();
        }
        
        private void PlayCoinFallSound()
        {
            MediaPlayer player = MediaPlayer.Create(this, Resource.Raw.coinfall);
            player.Start();
        }

        private async Task AnimatePoints()
        {
            // Rows build up here and the adapter is rebuilt after each addition, so the list grows
            // one line at a time with a coin sound for each.
            var tempPoints = new Dictionary<string, int>();
            foreach (var p in PointsDictionary)
            {
                tempPoints.Add(SetDetailFitViewText(p),p.Value);
                
                _fitAdapter = new FitAdapter(this, tempPoints);
                _fitListView.Adapter = _fitAdapter;
                
                PlayCoinFallSound();

                // The 1.5 second pause spaces out the rows: with three entries they appear at
                // about 0, 1.5 and 3 seconds, and the total row at 4.5 seconds.
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
            }
            
            // The total row uses the literal key "Total" and holds the sum of all entries.
            tempPoints.Add("Total",PointsDictionary.Sum(p => p.Value));
            
            _fitAdapter = new FitAdapter(this, tempPoints);
            _fitListView.Adapter = _fitAdapter;
            PlayCoinFallSound();
            // The next button appears only after the total row has been shown.
            _nextButton.Visibility = ViewStates.Visible;
        }
        
        /// <summary>
        /// Maps a bonus key to its display label, which AnimatePoints then uses as the row key.
        /// Keys that are not listed come back unchanged.
        /// </summary>
        private string SetDetailFitViewText(KeyValuePair<string, int> item)
        {
            switch (item.Key)
            {
                case "Running":
                    return _resourceManager.GetString("app-feature-freerun", _cultureInfo);
                case "Cycling":
                    return _resourceManager.GetString("app-typeOfRun-cycling", _cultureInfo);
                case "RunningTraining":
                    return _resourceManager.GetString("app-training", _cultureInfo);
                case "CyclingTraining":
                    return _resourceManager.GetString("app-training", _cultureInfo);
                case "EllipticalTraining":
                    return _resourceManager.GetString("app-training", _cultureInfo);
                case "RunningTrainingFirstTest":
                    return _resourceManager.GetString("app-firstEvaluation", _cultureInfo);
                case "RunningTrainingTest":
                    return _resourceManager.GetString("app-evaluation", _cultureInfo);
                case "RunningRace":
                    return _resourceManager.GetString("app-race", _cultureInfo);
                case "BetterMAS":
                    return _resourceManager.GetString("app-betterMas", _cultureInfo);
                case "KCAL":
                    // The calories, step and distance cases put the session value before the
                    // label: 4213 kcal reads as "4213 " followed by the calories text, and a
                    // distance of 3.27 shows as "3.3 Km" because of the F1 format.
                    return (int)_kcal + " " + _resourceManager.GetString("app-calories", _cultureInfo);
                case "AllWeekSessionDone":
                    return _resourceManager.GetString("app-weekDone", _cultureInfo);
                case "Step":
                    return _steps + " " + _resourceManager.GetString("app-stepYesterday", _cultureInfo);
                case "RunningMinute":
                    return ((int)_duration) + " "+ _resourceManager.GetString("app-tracking-speak-time2", _cultureInfo);
                case "WalkingMinute":
                    return ((int)_duration) + " "+_resourceManager.GetString("app-tracking-speak-time2", _cultureInfo);
                case "Cycling3Km":
                    return _distance.ToString("F1") + " Km";
                case "Steps10K":
                    return _resourceManager.GetString("app-bonus10kSteps", _cultureInfo);
                default:
                    return item.Key;
            }
        }

        /// <summary>
        /// Left empty so the back key does nothing on this screen; the user leaves through the next
        /// button.
        /// </summary>
        public override void OnBackPressed()
        {
            
        }
    }
    
    
}
