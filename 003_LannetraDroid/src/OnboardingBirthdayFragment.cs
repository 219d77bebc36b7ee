/*
 * Shows a date picker for the onboarding user's birthday and keeps it in step with the birthday
 * held by the hosting onboarding activity's user. OnCreateView caches the activity, fills the
 * localized title and hint, and restyles the picker's day, month and year wheels. OnResume and the
 * visible-hint setter then load the stored birthday into the picker. When the page stops being the
 * visible one, the picked date is written back to the user, so that user object is the state this
 * page shares with the rest of the flow.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using DrariZo.Models;
using DrariZo.Models.Enums;
using Java.Lang.Reflect;
using Color = Android.Graphics.Color;

namespace LanneTra.Droid
{
    public class OnboardingBirthdayFragment : Fragment
    {
        private View _view;
        private DatePicker _datePicker;
        private TextView _titleTextView;
        private TextView _hintTextView;
        /// <summary>
        /// Host activity, cached in OnCreateView; it owns the user, the resource manager and the
        /// culture used here, and is null until OnCreateView has run.
        /// </summary>
        private OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _view = inflater.Inflate(Resource.Layout.OnboardingBirthdayLayout, null);

            // Must be set before InitializeViewComponents, which reads the resource manager and
            // culture from it.
            _activity = (OnboardingActivity) Activity;

            InitializeViewComponents();
            ColorizeDatePicker(_datePicker);

            return _view;
        }

        public override void OnResume()
        {
            base.OnResume();

            if (_activity != null && _activity._user != null)
            {
                // Android's DatePicker counts months from zero, so a birthday of 5 March 1990 is
                // passed as (1990, 2, 5).
                _datePicker.UpdateDate(_activity._user.Birthday.Year, _activity._user.Birthday.Month - 1, _activity._user.Birthday.Day);
            }
        }

        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                base.UserVisibleHint = value;

                // This fragment is no longer the visible one...
                if (value == false)
                {

                    // The picker check covers the setter running before OnCreateView, when no view
                    // exists yet. The chosen date reaches the user only here, as the page is left.
                    if (_activity != null && _activity._user != null && _datePicker != null)
                    {
                        _activity._user.Birthday = _datePicker.DateTime;
                    }
                }
                // This fragment is now the visible one
                else
                {
                    if (Activity != null && _activity != null)
                    {
                        // Uses _activity._user, so both the host and the cached activity are
                        // checked first.
                        AnalyticsService.OnboardingBirthdateEvent(Activity, _activity._user);
                    }

                    if (_activity != null && _activity._user != null)
                    {
                        // Reloads the stored birthday each time the page is shown, so a value
                        // changed since the view was built appears; the month is again shifted to
                        // zero-based.
                        _datePicker.UpdateDate(_activity._user.Birthday.Year, _activity._user.Birthday.Month - 1, _activity._user.Birthday.Day);
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the GUI elements.
        /// </summary>
        private void InitializeViewComponents()
        {
            _datePicker = _view.FindViewById<DatePicker>(Resource.Id.datePicker);
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.title);
            _hintTextView = _view.FindViewById<TextView>(Resource.Id.tipsSlide);

            // Texts come from the activity's resource manager in the activity's culture, not from
            // Android string resources.
            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-born", _activity._cultureInfo);
            _hintTextView.Text = _activity._resourceManager.GetString("app-planCreator-tipsSlide", _activity._cultureInfo);
        }

        public void ColorizeDatePicker(DatePicker datePicker)
        {
            // Looks up the ids of the platform's own day, month and year wheels inside the
            // DatePicker. A wheel that isn't found comes back null, and UpdateNumberPickerStyle
            // returns early for it.
            int dayId = Resources.GetIdentifier("day", "id", "android");
            int monthId = Resources.GetIdentifier("month", "id", "android");
            int yearId = Resources.GetIdentifier("year", "id", "android");

            NumberPicker dayPicker = (NumberPicker)datePicker.FindViewById(dayId);
            NumberPicker monthPicker = (NumberPicker)datePicker.FindViewById(monthId);
            NumberPicker yearPicker = (NumberPicker)datePicker.FindViewById(yearId);

            UpdateNumberPickerStyle(dayPicker, textSizeSp: 28);
            UpdateNumberPickerStyle(monthPicker, textSizeSp: 28);
            UpdateNumberPickerStyle(yearPicker, textSizeSp: 28);
        }

        /// <summary>
        /// Restyles one NumberPicker through reflection on its non-public fields. It hides the
        /// selection divider, and for the EditText child it gives the wheel paint and the text the
        /// same grey, font and size. An exception in one pass, such as a missing field, is caught,
        /// and the loop goes on to the next child.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 30)
        {
            if (picker == null)
            {
                return;
            }

            int count = picker.ChildCount;
            for (int i = 0; i < count; i++)
            {
                try
                {
                    Java.Lang.Reflect.Field selectorWheelPaintField = picker.Class.GetDeclaredField("mSelectionDivider");
                    selectorWheelPaintField.Accessible = true;

                    // Red, green and blue 255 with alpha 0 give a fully transparent drawable, so
                    // the divider lines are not drawn.
                    var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(new Android.Graphics.Color(255, 255, 255, 0));

                    selectorWheelPaintField.Set(picker, colorDrawable);

                    View child = picker.GetChildAt(i);

                    if (child is EditText)
                    {
                        // The wheel paint draws the scrolling values, so it is set to match the
                        // EditText that shows the current value.
                        Java.Lang.Reflect.Field selectorWheelPaintField2 = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        selectorWheelPaintField2.Accessible = true;

                        Android.Graphics.Color color = Android.Graphics.Color.ParseColor("#888888");

                        Android.Graphics.Typeface typeface = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        Android.Graphics.Paint paint = (Android.Graphics.Paint) selectorWheelPaintField2.Get(picker);

                        // Paint sizes are in pixels, so sp is scaled first: 28 sp at a scaled
                        // density of 2.0 gives 56 px. The EditText below takes sp directly, so
                        // both come out the same size.
                        float textSize = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
                        paint.TextSize = textSize;
                        paint.SetTypeface(typeface);
                        paint.Color = color;

                        EditText text = (EditText)child;
                        text.SetTextSize(Android.Util.ComplexUnitType.Sp, textSizeSp);
                        text.SetTextColor(color);
                        text.Typeface = typeface;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
