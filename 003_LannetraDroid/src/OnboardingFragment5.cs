/*
 * Two onboarding pages build the shared OnboardingActivity._requirements.UserAvailability array.
 * The weekly page sets the array's length from a 2–6 picker and fills it with zeros. The daily
 * page fills every entry with one value from a 30–90 picker, or sets every entry back to 0. The
 * daily page only reads the array's Count, so the weekly page must run first, and every later
 * rebuild keeps the length it set. Both pages restyle their pickers through reflection, send an
 * analytics event when they become visible, and on re-edit (GoDirectlyToBT) restore their controls
 * from the values already in the array.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System.Linq;
using LanneTra.Droid.Services;
using System;
using Android.App;
using Android.Graphics;
using Android.Provider;
using Android.Content;
using System.Net.Http;
using Android.Gms.Common.Apis;

namespace LanneTra.Droid
{
    /// <summary>
    /// Page that asks how many times a week the user can train; its only output is the length of
    /// UserAvailability, every entry left at 0.
    /// </summary>
    public class OnboardingAvailabilityWeeklyFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Root view inflated in OnCreateView; every FindViewById in InitializeViewComponents
        /// searches it, so it must be set before that call.
        /// </summary>
        private View _view;
        private NumberPicker _picker;
        private TextView _titleTextView;
        private TextView _subtitleTextView;
        private TextView _labelTextView;
        /// <summary>
        /// Set only in OnCreateView; it supplies the resource manager and culture used for the
        /// labels.
        /// </summary>
        private OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.onboardingFragment2, null);
            // Must come before InitializeViewComponents, which reads _activity's resource manager
            // and culture for the label texts.
            _activity = (OnboardingActivity)Activity;

            InitializeViewComponents();
            // 35 sp for this picker's digits; the daily page uses 30.
            UpdateNumberPickerStyle(_picker, 35);

            // On re-edit the picker starts at the previously stored count instead of the default
            // 2, e.g. a stored array of 4 entries puts the picker on 4.
            if (_activity.GoDirectlyToBT)
            {
                _picker.Value = OnboardingActivity._requirements.UserAvailability.Count();
            }

            // Runs on every view creation from the picker's current value, so entries the daily
            // page filled in are replaced by zeros even on re-edit; with the default 2 the array
            // becomes [0, 0].
            var arrayAvailability = new List<int>();
            for (int i = 0; i < _picker.Value; i++)
            {
                arrayAvailability.Add(0);
            }

            OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();

            return _view;
        }

        private void InitializeViewComponents()
        {
            _picker = _view.FindViewById<NumberPicker>(Resource.Id.onboarding2_numberPicker);
            // The 2–6 range bounds the array length that the daily page later fills.
            _picker.MaxValue = 6; //define max and min value for numberpicker
            _picker.MinValue = 2;
            _picker.Value = 2;
            // Each change replaces the whole array with Value zeros, e.g. moving to 5 gives [0, 0,
            // 0, 0, 0]; durations the daily page wrote before are dropped and must be chosen again
            // there.
            _picker.ValueChanged += (object sender, NumberPicker.ValueChangeEventArgs e) =>
            {
                var arrayAvailability = new List<int>();
                for (int i = 0; i < _picker.Value; i++)
                {
                    arrayAvailability.Add(0);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            };
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment_titleTextview);
            _subtitleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment_subTitleTextView);
            _labelTextView = _view.FindViewById<TextView>(Resource.Id.subOnboardingFragment_label);

            // Labels come from the activity's resource manager in its current culture.
            _titleTextView.Text = _activity._resourceManager.GetString("app-availability-title", _activity._cultureInfo);
            _subtitleTextView.Text = _activity._resourceManager.GetString("app-availability-subTitle", _activity._cultureInfo);
            _labelTextView.Text = _activity._resourceManager.GetString("app-training-speak-times", _activity._cultureInfo);
        }

        /// <summary>
        /// The pager sets this to say which page is on screen; the setter can run before
        /// OnCreateView, so it uses only the attached Activity.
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

                // Analytics go out each time the page is shown. _activity is only set in
                // OnCreateView, so the attached Activity is used here instead.
                if (value && Activity != null)
                {
                    AnalyticsService.OnboardingWeekAvailabilityEvent(Activity, ((OnboardingActivity)Activity)._user);
                }
            }
        }

        /// <summary>
        /// Restyles a NumberPicker by writing its private fields mSelectionDivider and
        /// mSelectorWheelPaint through Java reflection, and gives the EditText child the same size,
        /// font and colour as the wheel paint.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 35)
        {
            // A null picker means the caller's lookup found nothing; nothing is styled.
            if (picker == null)
            {
                return;
            }
            int childCount = picker.ChildCount;

            // Every child is visited; the divider is set again on each pass, and only EditText
            // children get the text styling.
            for (int i = 0; i < childCount; i++)
            {
                // Any exception here, such as a private field not found, is swallowed, so the page
                // still shows and that child keeps its default look.
                try
                {
                    Java.Lang.Reflect.Field f = picker.Class.GetDeclaredField("mSelectionDivider");
                    f.Accessible = true;

                    // Alpha 0 makes the divider lines fully transparent.
                    var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(new global::Android.Graphics.Color(255, 255, 255, 0));
                    f.Set(picker, colorDrawable);

                    var child = picker.GetChildAt(i);
                    var pf = child as EditText;
                    if (pf != null)
                    {
                        Java.Lang.Reflect.Field paintField = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        paintField.Accessible = true;

                        var color = Android.Graphics.Color.ParseColor("#888888");
                        // The font is loaded from the app's assets through Activity, so this needs
                        // the fragment to be attached.
                        var font = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        var paint = (Android.Graphics.Paint)paintField.Get(picker);

                        // Paint.TextSize is in pixels, so sp is scaled by ScaledDensity: 35 sp at
                        // a density of 3.0 gives 105 px; the EditText below takes the size in sp
                        // directly.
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

    /// <summary>
    /// Page that asks for the session length: either every entry is 0, or the user fixes one value
    /// from the picker and every entry gets it.
    /// </summary>
    public class OnboardingAvailabilityDailyFragment : Android.Support.V4.App.Fragment
    {
        private View _view;
        private NumberPicker _picker;
        private TextView _titleTextView;
        private TextView _labelTextView;
        private TextView _hasLannetraScheduleTextView;
        private TextView _hasNoLannetraScheduleTextView;
        /// <summary>
        /// The two switches act as one choice: each handler puts the other switch into the opposite
        /// state.
        /// </summary>
        private Switch _hasLannetraScheduleSwitch;
        private Switch _hasNoLannetraScheduleSwitch;
        private OnboardingActivity _activity;
        /// <summary>
        /// Container of the picker; it is visible only while the fixed-length switch is on.
        /// </summary>
        LinearLayout _pickerLinear;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.onboardingFragment1, null);
            _activity = (OnboardingActivity)Activity;
            InitializeViewComponents();
            UpdateNumberPickerStyle(_picker, 30);

            // On re-edit, a first entry above 0 means a fixed length was chosen. All entries share
            // one value, so the first is enough. Setting Checked here runs the handlers, which
            // write the picker's current value into the array, so Value is restored first.
            if (_activity.GoDirectlyToBT && OnboardingActivity._requirements.UserAvailability.FirstOrDefault() > 0)
            {
                _picker.Value = OnboardingActivity._requirements.UserAvailability.FirstOrDefault();               
                _hasLannetraScheduleSwitch.Checked = false;
                _hasNoLannetraScheduleSwitch.Checked = true;
                _pickerLinear.Visibility = ViewStates.Visible;
            }

            return _view;
        }

		/// <summary>
		/// Sends the session-availability event each time the page becomes visible, guarded the
		/// same way as the weekly page.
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

				if (value && Activity != null)
				{
					AnalyticsService.OnboardingSessionAvailabilityEvent(Activity, ((OnboardingActivity)Activity)._user);
                }
			}
		}

		private void InitializeViewComponents()
        {
            _pickerLinear = _view.FindViewById<LinearLayout>(Resource.Id.linear_picker);
            _picker = _view.FindViewById<NumberPicker>(Resource.Id.numberPicker);
            // The 30–90 range applies to every entry; 30 is the start value unless re-edit
            // restores another.
            _picker.MaxValue = 90; //define max and min value for numberpicker
            _picker.MinValue = 30;
            _picker.Value = 30;
            // Rewrites every entry with the new value and keeps the length set by the weekly page:
            // with 3 entries and Value 45 the array becomes [45, 45, 45]; an empty array stays
            // empty.
            _picker.ValueChanged += (object sender, NumberPicker.ValueChangeEventArgs e) =>
            {
                var arrayAvailability = new List<int>();
                for (int i = 0; i < OnboardingActivity._requirements.UserAvailability.Count(); i++)
                {
                    arrayAvailability.Add(_picker.Value);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            };
            // Hidden until the fixed-length switch is turned on; Invisible keeps the picker's
            // space in the layout.
            _pickerLinear.Visibility = ViewStates.Invisible;
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment_titleTextview);
            _labelTextView = _view.FindViewById<TextView>(Resource.Id.subOnboardingFragment_label);
            _hasLannetraScheduleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment1_hasLannetraScheduleView);
            _hasNoLannetraScheduleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingFragment1_hasNoLannetraScheduleView);
            _hasLannetraScheduleSwitch = _view.FindViewById<Switch>(Resource.Id.onboardingFragment1_hasLannetraScheduleSwitch);
            _hasNoLannetraScheduleSwitch = _view.FindViewById<Switch>(Resource.Id.onboardingFragment1_hasNoLannetraScheduleSwitch);
            // The handlers are attached before any Checked assignment, so the re-edit code in
            // OnCreateView runs through them.
            _hasLannetraScheduleSwitch.CheckedChange += _hasLannetraScheduleSwitch_CheckedChange;
            _hasNoLannetraScheduleSwitch.CheckedChange += _hasNoLannetraScheduleSwitch_CheckedChange;

            _titleTextView.Text = _activity._resourceManager.GetString("app-availability-sessionDuration", _activity._cultureInfo);
            _hasLannetraScheduleTextView.Text = _activity._resourceManager.GetString("app-availability-letFMF", _activity._cultureInfo);
            _hasNoLannetraScheduleTextView.Text = _activity._resourceManager.GetString("app-availability-doNotLetFMF", _activity._cultureInfo);
        }

        /// <summary>
        /// Checking this switch clears the other one, hides the picker and sets every entry to 0.
        /// Unchecking it turns the other switch on and fills the entries with the picker value.
        /// Setting the other switch's Checked runs that handler, which sets this switch to the
        /// state it already has. CompoundButton raises CheckedChange only on a real change, so the
        /// chain stops there and both handlers leave the same array.
        /// </summary>
        void _hasLannetraScheduleSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_hasLannetraScheduleSwitch.Checked)
            {
                _hasNoLannetraScheduleSwitch.Checked = false;
                _pickerLinear.Visibility = ViewStates.Invisible;
                var arrayAvailability = new List<int>();
                for (int i = 0; i < OnboardingActivity._requirements.UserAvailability.Count(); i++)
                {
                    arrayAvailability.Add(0);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            }
            else
            {
                _hasNoLannetraScheduleSwitch.Checked = true;
                _pickerLinear.Visibility = ViewStates.Visible;
                var arrayAvailability = new List<int>();
                for (int i = 0; i < OnboardingActivity._requirements.UserAvailability.Count(); i++)
                {
                    arrayAvailability.Add(_picker.Value);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            }
        }

        /// <summary>
        /// Mirror of the handler above: when on, entries take _picker.Value, e.g. 60 with 4 entries
        /// gives [60, 60, 60, 60]; when off, the other switch takes over and the entries go back to
        /// 0.
        /// </summary>
        void _hasNoLannetraScheduleSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_hasNoLannetraScheduleSwitch.Checked)
            {
                _hasLannetraScheduleSwitch.Checked = false;
                _pickerLinear.Visibility = ViewStates.Visible;
                var arrayAvailability = new List<int>();
                for (int i = 0; i < OnboardingActivity._requirements.UserAvailability.Count(); i++)
                {
                    arrayAvailability.Add(_picker.Value);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            }
            else
            {
                _hasLannetraScheduleSwitch.Checked = true;
                _pickerLinear.Visibility = ViewStates.Invisible;
                var arrayAvailability = new List<int>();
                for (int i = 0; i < OnboardingActivity._requirements.UserAvailability.Count(); i++)
                {
                    arrayAvailability.Add(0);
                }

                OnboardingActivity._requirements.UserAvailability = arrayAvailability.ToArray();
            }
        }


        /// <summary>
        /// The same reflection-based styling as on the weekly page, with a default of 30 sp.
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
