/*
 * Shows a feedback screen where the user picks a mood from five smiley buttons, a difficulty on a
 * seek bar and a current weight on a number picker, then sends all three to a service. OnCreate
 * resolves the culture used for every label lookup and reads the stored user profile. It builds
 * the views only when that profile exists, because the weight defaults come from it. The
 * selections live in local variables captured by the event-handler lambdas, so each handler
 * updates them and the validate button reads their latest values when it fills the service intent.
 * UpdateNumberPickerStyle restyles the picker through reflection once its range and value are set.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Newtonsoft.Json;
using Android.Content;
using LanneTra.BLL.Requests;
using CrashlyticsKit;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;
using System.Resources;
using LanneTra.Resources.Strings;
using System.Globalization;
using System.Threading;
using Android.Graphics;

namespace LanneTra.Droid.Activities
{
    [Activity(Label = "ActivityFeedbackActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Landscape)]
    public class ActivityFeedbackActivity : Activity
    {
        #region translations

        /// <summary>
        /// Used with _cultureInfo so every label on the screen is translated with the same culture.
        /// </summary>
        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        #endregion

        private LocalStorageManager _localStorageManager;
        private DrariZo.Models.DTO.UserDTO _user;
        private IApiRequests _request;
        private DrariZo.Models.DTO.ActivityDTO _outdoorActivity;
        private Intent _service;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ActivityFeedback);

            Crashlytics.Instance.Log("OnCreateFeedback");

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // The thread's current culture is only a starting point; the result of
            // DetermineCulture is what all GetString calls use.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _localStorageManager = new LocalStorageManager();
            _user = _localStorageManager.ReadUserProfile(this);
            _request = new JsonApiRequests();

            // InitializeViewComponents reads _user.Weight, so view setup is skipped entirely when
            // no profile could be read, and the activity only starts HomeActivity.
            if (_user == null)
            {
                Crashlytics.Instance.Log("Failed to retrieve the user of the activity for the feedback");
                GoToHome();
                return;
            }

            InitializeViewComponents();
        }

        private void InitializeViewComponents()
        {
            var moodTextView = FindViewById<TextView>(Resource.Id.mood);
            var disgustedSmileyImageButton = FindViewById<ImageButton>(Resource.Id.disgustedSmileyImageButton);
            var disapointedSmileyImageButton = FindViewById<ImageButton>(Resource.Id.disapointedSmileyImageButton);
            var satisfiedSmileyImageButton = FindViewById<ImageButton>(Resource.Id.satisfiedSmileyImageButton);
            var contentSmileyImageButton = FindViewById<ImageButton>(Resource.Id.contentSmileyImageButton);
            var happySmileyImageButton = FindViewById<ImageButton>(Resource.Id.happySmileyImageButton);
            var difficultyTextView = FindViewById<TextView>(Resource.Id.difficulty);
            var difficultySeekBar = FindViewById<SeekBar>(Resource.Id.difficultySeekBar);
            var easyTextView = FindViewById<TextView>(Resource.Id.easyText);
            var hardTextView = FindViewById<TextView>(Resource.Id.hardText);
            var weightTextView = FindViewById<TextView>(Resource.Id.weight);
            var numberPicker = FindViewById<NumberPicker>(Resource.Id.numberPicker);
            var validateButton = FindViewById<Button>(Resource.Id.validateFeedbackButton);

            //translations

            moodTextView.Text = _resourceManager.GetString("app-summary-feeling", _cultureInfo);
            difficultyTextView.Text = _resourceManager.GetString("app-summary-difficulty", _cultureInfo);
            easyTextView.Text = _resourceManager.GetString("app-summary-easy", _cultureInfo);
            hardTextView.Text = _resourceManager.GetString("app-summary-hard", _cultureInfo);
            weightTextView.Text = _resourceManager.GetString("app-summary-weightChanged", _cultureInfo);
            validateButton.Text = _resourceManager.GetString("app-validate", _cultureInfo);
            //end translations

            var mood = DrariZo.Models.Enums.Mood.Satisfied;

            satisfiedSmileyImageButton.SetColorFilter(Color.ParseColor("#f4d341"));

            int difficulty = 5;
            int weight = _user.Weight;

            // Each of the five handlers tints its own button and clears the other four, so exactly
            // one smiley is tinted and mood always matches it.
            disgustedSmileyImageButton.Click += (a, b) =>
            {
                disgustedSmileyImageButton.SetColorFilter(Color.ParseColor("#f45942"));
                disapointedSmileyImageButton.ClearColorFilter();
                satisfiedSmileyImageButton.ClearColorFilter();
                contentSmileyImageButton.ClearColorFilter();
                happySmileyImageButton.ClearColorFilter();

                mood = DrariZo.Models.Enums.Mood.Disgusted;
            };

            disapointedSmileyImageButton.Click += (a, b) =>
            {
                disgustedSmileyImageButton.ClearColorFilter();
                disapointedSmileyImageButton.SetColorFilter(Color.ParseColor("#f49d41"));
                satisfiedSmileyImageButton.ClearColorFilter();
                contentSmileyImageButton.ClearColorFilter();
                happySmileyImageButton.ClearColorFilter();

                mood = DrariZo.Models.Enums.Mood.Disappointed;
            };

            satisfiedSmileyImageButton.Click += (a, b) =>
            {
                disgustedSmileyImageButton.ClearColorFilter();
                disapointedSmileyImageButton.ClearColorFilter();
                satisfiedSmileyImageButton.SetColorFilter(Color.ParseColor("#f4d341"));
                contentSmileyImageButton.ClearColorFilter();
                happySmileyImageButton.ClearColorFilter();

                mood = DrariZo.Models.Enums.Mood.Satisfied;
            };

            contentSmileyImageButton.Click += (a, b) =>
            {
                disgustedSmileyImageButton.ClearColorFilter();
                disapointedSmileyImageButton.ClearColorFilter();
                satisfiedSmileyImageButton.ClearColorFilter();
                contentSmileyImageButton.SetColorFilter(Color.ParseColor("#dcf441"));
                happySmileyImageButton.ClearColorFilter();

                mood = DrariZo.Models.Enums.Mood.Content;
            };

            happySmileyImageButton.Click += (a, b) =>
            {
                disgustedSmileyImageButton.ClearColorFilter();
                disapointedSmileyImageButton.ClearColorFilter();
                satisfiedSmileyImageButton.ClearColorFilter();
                contentSmileyImageButton.ClearColorFilter();
                happySmileyImageButton.SetColorFilter(Color.ParseColor("#88f441"));

                mood = DrariZo.Models.Enums.Mood.Happy;
            };
            
            // Replaces the seek bar thumb with a 50 by 50 oval; intrinsic sizes are in pixels, not
            // density-independent units.
            ShapeDrawable thumb = new ShapeDrawable(new OvalShape());
            thumb.Paint.Color = new Color(255, 255, 255);
            thumb.SetIntrinsicHeight(50);
            thumb.SetIntrinsicWidth(50);
            difficultySeekBar.SetThumb(thumb);

            // Progress is zero-based, so the stored difficulty is shifted by one: progress 0 gives
            // 1 and progress 4 gives 5. Until the bar is moved, difficulty stays at the initial 5.
            difficultySeekBar.ProgressChanged += (a, b) =>
            {
                difficulty = difficultySeekBar.Progress + 1;
            };

            numberPicker.MaxValue = 300;
            numberPicker.MinValue = 30;

            // A stored weight of 0 is treated as unknown, so the picker shows 60 instead. Any
            // other stored value is shown as it is.
            if (_user.Weight != 0)
            {
                numberPicker.Value = _user.Weight;
            }
            else
            {
                numberPicker.Value = 60;
            }
            UpdateNumberPickerStyle(numberPicker);
            
            // weight started as the profile value, not the picker's display, and follows the
            // picker only once ValueChanged fires. With a stored weight of 0 and no scrolling, it
            // stays 0.
            numberPicker.ValueChanged += (a, b) =>
            {
                weight = numberPicker.Value;
            };

            validateButton.Click += (a, b) =>
            {
                // The action string and the three extras are what the receiving service reads.
                // Mood is sent as a JSON string of the enum, while difficulty and weight are sent
                // as ints. Each click sends the current values again.
                _service.SetAction("StopAfterPopup");
                _service.PutExtra("Mood", JsonConvert.SerializeObject(mood));
                _service.PutExtra("Difficulty", difficulty);
                _service.PutExtra("Weight", weight);

                StartService(_service);
            };
        }

        private void GoToHome()
        {
            var intent = new Intent(ApplicationContext, typeof(HomeActivity));
            StartActivity(intent);
        }
        
        /// <summary>
        /// Reaches private NumberPicker fields by reflection to swap the selection divider drawable
        /// and to restyle the paint that draws the scrolling wheel's numbers. It also restyles the
        /// visible EditText child, so the wheel and the editable text share one size, color and
        /// font.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker)
        {
            if (picker == null)
                return;

            int childCount = picker.ChildCount;
            // The divider is reassigned on every pass; only a child that is an EditText also gets
            // the text styling.
            for (int i = 0; i < childCount; i++)
            {
                // Any reflection failure, such as a field name absent on the running platform, is
                // swallowed for that child, which leaves the picker's default look.
                try
                {
                    Java.Lang.Reflect.Field f = picker.Class.GetDeclaredField("mSelectionDivider");
                    f.Accessible = true;
                    ColorDrawable colorDrawable = new ColorDrawable(Color.ParseColor("#00000000"));
                    f.Set(picker, colorDrawable);
                    var child = picker.GetChildAt(i);
                    if (child is EditText)
                    {
                        Java.Lang.Reflect.Field selectorWheelPaintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        selectorWheelPaintField.Accessible = true;

                        var textColor = Color.ParseColor("#575757");
                        // The font is loaded from assets again for each EditText child found.
                        var robotoCondensedFont = Typeface.CreateFromAsset(Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

                        var paint = (Android.Graphics.Paint)selectorWheelPaintField.Get(picker);
                        // Paint.TextSize takes pixels, so 27 sp is multiplied by ScaledDensity to
                        // match the EditText set to 27 sp below. For example, 27 × 2.0 gives 54
                        // px.
                        var textSize = 27 * Resources.DisplayMetrics.ScaledDensity;
                        paint.TextSize = textSize;
                        paint.SetTypeface(robotoCondensedFont);
                        paint.Color = textColor;

                        var editText = (EditText)child;
                        editText.SetTextSize(Android.Util.ComplexUnitType.Sp, 27);
                        editText.SetTextColor(textColor);
                        editText.Typeface = robotoCondensedFont;
                    }
                }
                catch (Exception)
                {
                }

            }
        }
    }
}
