/*
 * Shows a number picker for the user's weight during onboarding and keeps it in step with the
 * weight on the hosting activity's user. The picker accepts 25 to 200. A stored weight of 0 counts
 * as not yet entered, and the picker then shows 75 for male users and 65 for everyone else. Each
 * wheel change is copied to the user at once, and the current value is copied again when the page
 * is no longer visible, so an untouched default is stored too. Styling of the picker goes through
 * reflection on its non-public fields.
 */
using System;
using Android.Content;
using Android.Graphics;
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
    public class OnboardingWeightFragment : Fragment
    {
        private View _view;
        private NumberPicker _picker;
        private TextView _titleTextView;
        private TextView _labelTextView;
        /// <summary>
        /// Host activity cached in OnCreateView; its user carries the Weight this page edits.
        /// </summary>
        private OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _view = inflater.Inflate(Resource.Layout.OnboardingWeightLayout, null);

            // Set before InitializeViewComponents, which needs the activity's resource manager and
            // culture.
            _activity = (OnboardingActivity) Activity;

            InitializeViewComponents();
            // Styling runs before the initial value and the change handler are applied.
            UpdateNumberPickerStyle(_picker, textSizeSp: 35);

            if (_activity != null && _activity._user != null)
            {
                // A weight of 0 is treated as unset: a male user sees 75, anyone else 65. The user
                // is not changed at this point.
                if (_activity._user.Weight == 0)
                {
                    if (_activity._user.Gender == Gender.Male)
                    {
                        _picker.Value = 75;
                    }
                    else
                    {
                        _picker.Value = 65;
                    }
                }
                else
                {
                    _picker.Value = _activity._user.Weight;
                }
            }

            // Registered after the initial value, then writes every new picker value into the user
            // so the stored weight tracks the wheel.
            _picker.ValueChanged += (a, b) =>
            {
                if (_activity != null && _activity._user != null && _picker != null)
                {
                    _activity._user.Weight = _picker.Value;
                }
            };

            return _view;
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

                    // Stores the current wheel value on leaving the page, including a default that
                    // was never moved. _picker is null if the setter runs before OnCreateView.
                    if (Activity != null && _picker != null)
                    {
                        _activity._user.Weight = _picker.Value;
                    }

                }
                // This fragment is now the visible one
                else
                {
                    if (Activity != null && _activity != null)
                    {
                        AnalyticsService.OnboardingWeightEvent(Activity, _activity._user);
                    }
                    if (_activity != null && _activity._user != null)
                    {
                        // Same defaulting as in OnCreateView, rerun on each show so later changes
                        // to weight or gender are picked up.
                        if (_activity._user.Weight == 0)
                        {
                            if (_activity._user.Gender == Gender.Male)
                            {
                                _picker.Value = 75;
                            }
                            else
                            {
                                _picker.Value = 65;
                            }
                        }
                        else
                        {
                            _picker.Value = _activity._user.Weight;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the GUI elements.
        /// </summary>
        private void InitializeViewComponents()
        {
            _picker = _view.FindViewById<NumberPicker>(Resource.Id.picker);

            // Range 25 to 200 inclusive; the defaults 65 and 75 lie inside it.
            _picker.MaxValue = 200;
            _picker.MinValue = 25;

            _titleTextView = _view.FindViewById<TextView>(Resource.Id.title);
            _labelTextView = _view.FindViewById<TextView>(Resource.Id.label);

            // Title text comes from the activity's resource manager in its culture.
            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-weight", _activity._cultureInfo);
        }

        /// <summary>
        /// Restyles the picker through reflection: a transparent selection divider, and a shared
        /// grey, font and size for the wheel paint and the EditText child. Failures inside one
        /// child's pass are caught, leaving that part as the platform drew it.
        /// </summary>
        private void UpdateNumberPickerStyle(NumberPicker picker, int textSizeSp = 35)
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

                    // Alpha 0 makes this white drawable invisible, which hides the divider lines.
                    var colorDrawable = new Android.Graphics.Drawables.ColorDrawable(new Android.Graphics.Color(255, 255, 255, 0));

                    selectorWheelPaintField.Set(picker, colorDrawable);

                    View child = picker.GetChildAt(i);

                    if (child is EditText)
                    {
                        Java.Lang.Reflect.Field selectorWheelPaintField2 = picker.Class.GetDeclaredField("mSelectorWheelPaint");
                        selectorWheelPaintField2.Accessible = true;

                        Android.Graphics.Color color = Android.Graphics.Color.ParseColor("#888888");

                        Android.Graphics.Typeface typeface = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
                        Android.Graphics.Paint paint = (Android.Graphics.Paint) selectorWheelPaintField2.Get(picker);

                        // Wheel paint takes pixels: 35 sp at a scaled density of 2.0 becomes 70
                        // px, the same size the EditText gets from its sp setting below.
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
