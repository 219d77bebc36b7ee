/*
 * Collects a race name and a distance in metres, shows a finish time predicted from the static
 * Prediction, then starts SessionActivity as a race session. The prediction button works in two
 * stages. While _raceDetailsValidated is false, a press validates the input, computes the time and
 * average speed, and swaps the input panel for the prediction panel. Once it is true, a press
 * packs those values into intent extras, hands a warmup and sprint list to
 * SessionActivity.TrainingItems, and starts it. Prediction must be assigned before the first
 * press, and OnCreate must have read the user profile that BuildRaceItems uses.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Activities;
using LanneTra.Resources.Strings;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Activities {
    [Activity(Label = "RaceMode", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RaceModeDisclamerActivity : Activity {

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        /// <summary>
        /// Must be set from outside before the button is pressed; it supplies the stored 5 km, 10
        /// km, half-marathon and marathon times that the prediction reads.
        /// </summary>
        public static PerformancePredictionDTO Prediction;

        private TextView _titleTextView, _disclamerTextView, _predictionTextView;
        private TextView _eventNameLabelTextView, _distanceLabelTextView, _distanceUnitTextView;
        private EditText _eventNameEditText, _distanceEditText;
        private LinearLayout _inputsLinear, _predictionLinear;

        private Button _predictionButton;
        private ImageButton _homeImageButton;

        private Typeface _nunitoExtraBoldTypeface, _nunitoRegularTypeface;

        /// <summary>
        /// Selects which stage the prediction button runs. The shown code only ever sets it to
        /// true, so after a valid prediction every press launches the session.
        /// </summary>
        private bool _raceDetailsValidated;
        /// <summary>
        /// _distance holds kilometres once the metres input is divided by 1000; _raceAverageSpeed
        /// is in kilometres per hour.
        /// </summary>
        private double _distance, _raceAverageSpeed;
        private TimeSpan _predictionTime;
        /// <summary>
        /// Taken from the launching intent and forwarded unchanged to SessionActivity.
        /// </summary>
        private double _warmupSpeed;

        private LocalStorageManager _localStorageManager;

        private UserDTO _user;

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.RaceModeLayout);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cim = new CultureInfoManager();
            // Resource strings below are looked up in the culture returned here, and the distance
            // is parsed with it too.
            _cultureInfo = cim.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();

            // Gender and birth year from this profile drive the heart-rate figure in
            // BuildRaceItems.
            _user = _localStorageManager.ReadUserProfile(this);

            // Views must be found before SetTypefaces and SetTexts run, since both write straight
            // to the view fields.
            InitializeViewComponents();



            LoadTypefaces();
            SetTypefaces();
            SetTexts();

            // Falls back to 8 when the launching intent has no warmupSpeed extra.
            _warmupSpeed = Intent.GetDoubleExtra("warmupSpeed", 8);
        }

        private void LoadTypefaces() {
            _nunitoExtraBoldTypeface = Typeface.CreateFromAsset(Assets, "fonts/Nunito/Nunito-ExtraBold.ttf");
            _nunitoRegularTypeface = Typeface.CreateFromAsset(Assets, "fonts/Nunito/Nunito-Regular.ttf");
        }

        private void SetTypefaces() {

            _titleTextView.Typeface = _nunitoExtraBoldTypeface;
            _disclamerTextView.Typeface = _nunitoRegularTypeface;
            _predictionTextView.Typeface = _nunitoExtraBoldTypeface;

            _eventNameLabelTextView.Typeface = _nunitoExtraBoldTypeface;
            _eventNameEditText.Typeface = _nunitoRegularTypeface;

            _distanceLabelTextView.Typeface = _nunitoExtraBoldTypeface;
            _distanceEditText.Typeface = _nunitoRegularTypeface;
            _distanceUnitTextView.Typeface = _nunitoRegularTypeface;

            _predictionButton.Typeface = _nunitoExtraBoldTypeface;
        }

        private void SetTexts() {
            _titleTextView.Text = _resourceManager.GetString("app-raceMode", _cultureInfo);
            _disclamerTextView.Text = _resourceManager.GetString("app-beforeRace-text1", _cultureInfo);

            _eventNameLabelTextView.Text = _resourceManager.GetString("app-beforeRace-eventName", _cultureInfo);
            _distanceLabelTextView.Text = _resourceManager.GetString("app-beforeRace-distance", _cultureInfo);
            // The unit label is fixed because the distance is typed in metres and converted to
            // kilometres on validation.
            _distanceUnitTextView.Text = "m";

            _predictionButton.Text = _resourceManager.GetString("app-beforeRace-seePrediction", _cultureInfo);
        }

        private void InitializeViewComponents() {
            _titleTextView = FindViewById<TextView>(Resource.Id.viewTitleText);
            _disclamerTextView = FindViewById<TextView>(Resource.Id.raceModeDisclamerText);
            _predictionTextView = FindViewById<TextView>(Resource.Id.predictionText);

            _eventNameLabelTextView = FindViewById<TextView>(Resource.Id.eventNameLabelText);
            _eventNameEditText = FindViewById<EditText>(Resource.Id.eventNameEditText);

            _distanceLabelTextView = FindViewById<TextView>(Resource.Id.distanceLabelText);
            _distanceEditText = FindViewById<EditText>(Resource.Id.distanceEditText);
            _distanceUnitTextView = FindViewById<TextView>(Resource.Id.distanceUnitText);

            _inputsLinear = FindViewById<LinearLayout>(Resource.Id.raceModeInputsLinear);

            _predictionLinear = FindViewById<LinearLayout>(Resource.Id.predictionLinear);

            _homeImageButton = FindViewById<ImageButton>(Resource.Id.homeImageButton);
            _predictionButton = FindViewById<Button>(Resource.Id.predicitonButton);

            _homeImageButton.Click += _homeImageButton_Click;
            _predictionButton.Click += _predictionButton_Click;
        }

        /// <summary>
        /// Interpolates a finish time, in ticks, for distances between the stored ones. It
        /// multiplies the lower anchor's pace by the distance, then adds the gap between the upper
        /// anchor and that pace, spread linearly over the segment. For 5–10 km with 25:00 and 52:00
        /// stored, 7.5 km gives 5:00/km × 7.5 = 37:30 plus (52:00 − 50:00) × 0.5 = 1:00, so 38:30.
        /// At each end of a segment the result equals the stored time.
        /// </summary>
        TimeSpan CalculatePrecisePrediction(double distance) {
            if (distance > 5 && distance < 10) {

                TimeSpan fiveKmTime = Prediction.FiveKmExperiencedTime;
                TimeSpan tenKmTime = Prediction.TenKmExperiencedTime;

                var fiveKmTimeDoubled = fiveKmTime.Ticks * 2;
                // Extra time the 10 km takes beyond twice the 5 km; this is positive when pace
                // slows over distance.
                var differenceTenFiveDoubled = tenKmTime.Ticks - fiveKmTimeDoubled;

                var fractionBeyondFiveKm = (distance - 5) / 5;

                return TimeSpan.FromTicks((long)((fiveKmTime.Ticks / 5) * distance + differenceTenFiveDoubled * fractionBeyondFiveKm));
            }

            // For 10–21.1 km with 50:00 and 1:50:00 stored, 15 km gives 5:00/km × 15 = 1:15:00
            // plus (1:50:00 − 1:45:30) × 5/11.1 ≈ 2:02, about 1:17:02.
            if (distance > 10 && distance < 21.1) {

                TimeSpan tenKmTime = Prediction.TenKmExperiencedTime;
                TimeSpan halfMarathonTime = Prediction.HalfMarathonExperiencedTime;

                var halfMarathonTicksAtTenKmPace = (tenKmTime.Ticks / 10d) * 21.1;

                var halfMarathonDifference = halfMarathonTime.Ticks - halfMarathonTicksAtTenKmPace;

                var fractionBeyondTenKm = (distance - 10) / 11.1;

                return TimeSpan.FromTicks((long)((tenKmTime.Ticks / 10) * distance + halfMarathonDifference * fractionBeyondTenKm));
            }

            // Every other distance lands here; from the caller that means over 21.1 up to 42.2 km.
            // With 1:50:00 and 4:00:00 stored, 30 km gives about 2:36:24 at half-marathon pace
            // plus 20:00 × 8.9/21.1 ≈ 8:26, about 2:44:50.
            TimeSpan hmTime = Prediction.HalfMarathonExperiencedTime;
            TimeSpan mTime = Prediction.MarathonExperiencedTime;

            var marathonTicksAtHalfMarathonPace = (hmTime.Ticks / 21.1) * 42.2;

            var marathonDifference = mTime.Ticks - marathonTicksAtHalfMarathonPace;

            var fractionBeyondHalfMarathon = (distance - 21.1) / 21.1;

            return TimeSpan.FromTicks((long)((hmTime.Ticks / 21.1) * distance + marathonDifference * fractionBeyondHalfMarathon));
        }


        /// <summary>
        /// The first press validates and predicts; after a successful validation, a press starts
        /// the race session instead.
        /// </summary>
        private void _predictionButton_Click(object sender, EventArgs e) {
            if (!_raceDetailsValidated) {


                // Both fields are required. An empty one shows an error and leaves the button in
                // its first stage.
                if (string.IsNullOrEmpty(_eventNameEditText.Text) || string.IsNullOrEmpty(_distanceEditText.Text)) {

                    AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    alert.SetMessage(_resourceManager.GetString("app-beforeRace-errorEmpty", _cultureInfo)).SetTitle(_resourceManager.GetString("app-subscription-error", _cultureInfo))
                        .SetNeutralButton("ok", (a, b) => { return; });
                    alert.Create().Show();
                    return;
                }

                try {
                    // Parsed with the app culture, so the decimal separator follows that culture.
                    // Text that is not a number throws and reaches the parsing-error dialog below.
                    _distance = double.Parse(_distanceEditText.Text, _cultureInfo);

                    // Metres to kilometres; for example, 8000 becomes 8.
                    _distance /= 1000;

                    // Accepts 5 to 42.2 km inclusive. Anything outside that range is thrown so it
                    // shows the same dialog as unparsable text.
                    if (_distance < 5 || _distance > 42.2) {
                        throw new Exception();
                    }

                    _raceDetailsValidated = true;


                    _raceAverageSpeed = 0;

                    // Exact matches use the stored time directly. 21100 and 42200 metres divide to
                    // exactly the 21.1 and 42.2 literals, so they take these branches rather than
                    // the interpolation.
                    if (_distance == 5) {
                        _predictionTime = Prediction.FiveKmExperiencedTime;
                        // Kilometres per hour; for example, 5 km in 25:00 (0.4167 h) is 12 km/h.
                        _raceAverageSpeed = 5 / Prediction.FiveKmExperiencedTime.TotalHours;
                    } else if (_distance == 10) {
                        _predictionTime = Prediction.TenKmExperiencedTime;
                        _raceAverageSpeed = 10 / Prediction.TenKmExperiencedTime.TotalHours;
                    } else if (_distance == 21.1) {
                        _predictionTime = Prediction.HalfMarathonExperiencedTime;
                        _raceAverageSpeed = 21.1 / Prediction.HalfMarathonExperiencedTime.TotalHours;
                    } else if (_distance == 42.2) {
                        _predictionTime = Prediction.MarathonExperiencedTime;
                        _raceAverageSpeed = 42.2 / Prediction.MarathonExperiencedTime.TotalHours;
                    } else {
                        _predictionTime = CalculatePrecisePrediction(_distance);
                        _raceAverageSpeed = _distance / _predictionTime.TotalHours;
                    }


                    // Rebuilt from its hours, minutes and seconds parts, which drops fractions of
                    // a second and any whole days.
                    _predictionTime = new System.TimeSpan(_predictionTime.Hours, _predictionTime.Minutes, _predictionTime.Seconds);



                    // General short format, so 38:30 displays as 0:38:30.
                    _predictionTextView.Text = _predictionTime.ToString("g");

                    // The input panel is hidden, the prediction panel is shown, and the button
                    // label switches to the launch text.
                    _inputsLinear.Visibility = ViewStates.Gone;

                    _predictionLinear.Visibility = ViewStates.Visible;

                    _predictionButton.Text = _resourceManager.GetString("app-letsGo", _cultureInfo);


                    _titleTextView.Text = _resourceManager.GetString("app-beforeRace-myRace", _cultureInfo);
                    // The distance is inserted in kilometres, for example 7.5, between the two
                    // localized sentence parts.
                    _disclamerTextView.Text = string.Format(_resourceManager.GetString("app-beforeRace-predictionText1", _cultureInfo) + " {0} " + _resourceManager.GetString("app-beforeRace-predictionText2", _cultureInfo), _distance);


                } catch (Exception) {

                    // Every exception raised in the try, including the deliberate range one, ends
                    // here with the same parsing-error message.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.AlertDialogCustom);
                    alert.SetMessage(_resourceManager.GetString("app-beforeRace-errorParsing", _cultureInfo)).SetTitle(_resourceManager.GetString("app-subscription-error", _cultureInfo))
                        .SetNeutralButton("ok", (a, b) => { return; });
                    alert.Create().Show();
                }
            } else {
                // Second stage: everything the session needs goes through intent extras, except
                // the training items.
                Intent sessionActivity = new Intent(this, typeof(SessionActivity));

                sessionActivity.PutExtra("isRaceSession", true);
                sessionActivity.PutExtra("raceDistance", _distance);
                // TimeSpan has no extra type, so the prediction travels as ticks.
                sessionActivity.PutExtra("racePredictionTime", _predictionTime.Ticks);
                sessionActivity.PutExtra("raceAverageSpeed", _raceAverageSpeed);
                sessionActivity.PutExtra("warmupSpeed", _warmupSpeed);
                sessionActivity.PutExtra("raceLabel", _eventNameEditText.Text);

                // Enums are passed as their int values.
                sessionActivity.PutExtra("activityType", (int)ActivityType.RunningRace);
                sessionActivity.PutExtra("fieldType", (int)FieldType.Outdoor);

                // Assigned through a static field before StartActivity so the items are in place
                // when SessionActivity starts.
                SessionActivity.TrainingItems = BuildRaceItems();

                StartActivity(sessionActivity);
            }
        }

        /// <summary>
        /// Builds the race warmup sequence: a 10-minute warmup, then three 10-second sprints. The
        /// first two sprints are each followed by a 20-second rest, and the third by a 5-minute
        /// long rest. All items start as not started.
        /// </summary>
        private System.Collections.Generic.List<TrainingItemDTO> BuildRaceItems() {

            double maxHeartrate;

            // The heart-rate figure is 65 % of 220 minus age for Male and 65 % of 226 minus age
            // otherwise. Age is the difference in calendar years only, so age 30 gives (220 − 30)
            // × 0.65 = 123.5 for a male profile. Only the warmup item receives it; the other items
            // pass 0 in that position.
            if(_user.Gender == Gender.Male)
                maxHeartrate = (220 - (System.DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
            else
                maxHeartrate = (226 - (System.DateTime.Now.Year - _user.Birthday.Year)) * 0.65;


            return new System.Collections.Generic.List<TrainingItemDTO>{
                new TrainingItemDTO(_resourceManager.GetString("app-stress-heatingTenMinuts", _cultureInfo), new System.TimeSpan(0, 10, 0), 0, maxHeartrate, ExerciseType.Warmup, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new System.TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new System.TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new System.TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new System.TimeSpan(0, 0, 20), 0, 0, ExerciseType.Resting, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint", _cultureInfo), new System.TimeSpan(0, 0, 10), 0, 0, ExerciseType.Sprint, SimpleStatus.NotStarted),
                new TrainingItemDTO(_resourceManager.GetString("app-rest", _cultureInfo), new System.TimeSpan(0, 5, 0), 0, 0, ExerciseType.LongRest, SimpleStatus.NotStarted)
            };
        }

        /// <summary>
        /// The home button behaves like the back button.
        /// </summary>
        void _homeImageButton_Click(object sender, EventArgs e) {
            OnBackPressed();
        }
    }
}
