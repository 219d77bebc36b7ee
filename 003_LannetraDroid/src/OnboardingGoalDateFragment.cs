/*
 * Onboarding page for the goal end date, which is stored in
 * OnboardingActivity._requirements.EndsOn. Two switches choose between no race date and a race
 * date picked in a DatePicker limited to 15–169 days ahead. No race date writes today plus 169
 * days at once. A picked date is copied into EndsOn only when the page stops being visible with
 * the race-date switch on. On re-edit, the saved EndsOn is loaded back into the picker, and the
 * picker's day, month and year wheels are restyled through reflection.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace LanneTra.Droid
{
    public class OnboardingGoalDateFragment : Android.Support.V4.App.Fragment
    {
        private View _view;
        private TextView _titleTextView;
        private TextView _hintTextView;
        private TextView _hasNoRaceDateTextView;
        private TextView _hasRaceDateTextView;
        private Switch _hasNoRaceDateSwitch;
        private Switch _hasRaceDateSwitch;
        private DatePicker _datePicker;
        private OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.onboardingFragment3B, null);
            _activity = (OnboardingActivity)Activity;
            InitializeViewComponents();
            ColorizeDatePicker(_datePicker);
            // The allowed window is 15 to 169 days from today; 169 days is 24 weeks plus one day,
            // and the no-race-date path writes the same offset, so both paths share the same
            // latest date.
            var min = DateTime.Today.AddDays(15);
            var max = DateTime.Today.AddDays(169);
            // This Java.Util.Date constructor takes years since 1900 and a 0-based month, so a C#
            // month 3 becomes 2; Time turns the result into milliseconds for the picker bounds.
            _datePicker.MinDate = new Java.Util.Date(min.Year - 1900, min.Month - 1, min.Day).Time;
            _datePicker.MaxDate = new Java.Util.Date(max.Year - 1900, max.Month - 1, max.Day).Time;
            // UpdateDate also takes a 0-based month; the picker starts on the latest allowed date.
            _datePicker.UpdateDate(max.Year, max.Month - 1, max.Day);
            
            // Re-edit assumes a race date was set; setting Checked here runs the switch handlers,
            // which also show the picker and hide the hint.
            if (_activity.GoDirectlyToBT)
            {
                _hasNoRaceDateSwitch.Checked = false;
                _hasRaceDateSwitch.Checked = true;
                _datePicker.Visibility = ViewStates.Visible;
                // Replaces the default start date set above with the stored end date, its month
                // converted to 0-based.
                _datePicker.UpdateDate(OnboardingActivity._requirements.EndsOn.Year, OnboardingActivity._requirements.EndsOn.Month - 1, OnboardingActivity._requirements.EndsOn.Day);
                _hintTextView.Visibility = ViewStates.Invisible;
            }

            return _view;
        }

        private void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment_titleTextview);
            _hintTextView = _view.FindViewById<TextView>(Resource.Id.onboarding4_hintTextView);
            _hasRaceDateTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment4_hasRaceDateView);
            _hasNoRaceDateTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment4_hasNoRaceDateView);
            _hasRaceDateSwitch = _view.FindViewById<Switch>(Resource.Id.onboardingFragment4_hasRaceDateSwitch);
            _hasNoRaceDateSwitch = _view.FindViewById<Switch>(Resource.Id.onboardingFragment4_hasNoRaceDateSwitch);
            _datePicker = _view.FindViewById<DatePicker>(Resource.Id.onboarding4_datePicker);
            // Hidden until the race-date switch is turned on.
            _datePicker.Visibility = ViewStates.Invisible;
            _hasRaceDateSwitch.CheckedChange += _hasRaceDateSwitch_CheckedChange;
            _hasNoRaceDateSwitch.CheckedChange += _hasNoRaceDateSwitch_CheckedChange;

            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-step4Date", _activity._cultureInfo);
            _hintTextView.Text = _activity._resourceManager.GetString("app-planCreator-tips8Weeks", _activity._cultureInfo);
            _hasRaceDateTextView.Text = _activity._resourceManager.GetString("app-planCreator-raceDate", _activity._cultureInfo);
            _hasNoRaceDateTextView.Text = _activity._resourceManager.GetString("app-planCreator-noRaceDate", _activity._cultureInfo);
        }

        /// <summary>
        /// When on, this switch turns the other one off, hides the picker and at once sets EndsOn
        /// to today plus 169 days, the picker's maximum. When off, it hands over to the race-date
        /// switch, whose date is written later, when the page is hidden.
        /// </summary>
        void _hasNoRaceDateSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_hasNoRaceDateSwitch.Checked)
            {
                _hasRaceDateSwitch.Checked = false;
                _datePicker.Visibility = ViewStates.Invisible;
                OnboardingActivity._requirements.EndsOn = DateTime.Today.AddDays(169);
                _hintTextView.Visibility = ViewStates.Visible;
            }
            else
            {
                _hasRaceDateSwitch.Checked = true;
                _datePicker.Visibility = ViewStates.Visible;
                _hintTextView.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// The pager's visibility signal drives both saving the picked date and analytics.
        /// </summary>
        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                base.UserVisibleHint = value;

                // Leaving the page saves the picked date; the null checks cover the setter running
                // before OnCreateView has created the views.
                if (!value)
                {
					if (_activity != null && _hasRaceDateSwitch != null && _datePicker != null && _hasRaceDateSwitch.Checked)
                    {
                        OnboardingActivity._requirements.EndsOn = _datePicker.DateTime;
                    }
                }
                else 
                {
                    // _activity is set only in OnCreateView, so no event is sent if the page
                    // becomes visible before its view exists.
                    if (Activity != null && _activity != null) 
                    {
                        AnalyticsService.OnboardingGoalDateEvent(Activity, _activity._user);
                    }
                }
            }
        }


        /// <summary>
        /// Mirror of the no-race-date handler; each handler sets the other switch, and the chain
        /// stops because CheckedChange fires only on a real state change.
        /// </summary>
        void _hasRaceDateSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_hasRaceDateSwitch.Checked)
            {
                _hasNoRaceDateSwitch.Checked = false;
                _datePicker.Visibility = ViewStates.Visible;
				_hintTextView.Visibility = ViewStates.Invisible;
            }
            else
            {
                _hasNoRaceDateSwitch.Checked = true;
                _datePicker.Visibility = ViewStates.Invisible;
                OnboardingActivity._requirements.EndsOn = DateTime.Today.AddDays(169);
                _hintTextView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Finds the day, month and year wheels by their platform ids in the android package; when
        /// a wheel is not found the lookup yields null and UpdateNumberPickerStyle returns without
        /// styling it.
        /// </summary>
        public void ColorizeDatePicker(DatePicker datePicker)
        {
            int resourceId;
            NumberPicker dayPicker;
            NumberPicker monthPicker;
            NumberPicker yearPicker;

            resourceId = Resources.GetIdentifier("day", "id", "android");            
            dayPicker = (NumberPicker)datePicker.FindViewById(resourceId);
            resourceId = Resources.GetIdentifier("month", "id", "android");
            monthPicker = (NumberPicker)datePicker.FindViewById(resourceId);
            resourceId = Resources.GetIdentifier("year", "id", "android");
            yearPicker = (NumberPicker)datePicker.FindViewById(resourceId);

            UpdateNumberPickerStyle(dayPicker, 28);
            UpdateNumberPickerStyle(monthPicker, 28);
            UpdateNumberPickerStyle(yearPicker, 28);
        }

        /// <summary>
        /// The same reflection styling as on the availability pages, called here with 28 sp for all
        /// three wheels.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 30)
        {

            if (picker == null)
            {
                return;
            }
            int childCount = picker.ChildCount;

            for (int i = 0; i < childCount; i++)
            {
                try
                {
                    Java.Lang.Reflect.Field f = picker.Class.GetDeclaredField("mSelectionDivider");
                    f.Accessible = true;

                    var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(new global::Android.Graphics.Color(255, 255, 255, 0));
                    f.Set(picker, colorDrawable);

                    var child = picker.GetChildAt(i);
                    var pf = child as EditText;
                    if (pf != null)
                    {
                        Java.Lang.Reflect.Field paintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        paintField.Accessible = true;

                        var color = Android.Graphics.Color.ParseColor("#888888");
                        var font = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        var paint = (Android.Graphics.Paint)paintField.Get(picker);

						var newSize = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
						paint.TextSize = newSize;
                        paint.SetTypeface(font);
                        paint.Color = color;

                        var et = (EditText)child;
                        et.SetTextSize(Android.Util.ComplexUnitType.Sp, textSizeSp);
                        et.SetTextColor(color);
                        et.Typeface = font;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
