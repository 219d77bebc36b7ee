/*
 * Two onboarding pages that fill OnboardingActivity's static _requirements and then call
 * GeneratePlan(true) on the host activity. The default page either derives every value from the
 * user's gender and birth year, or moves the pager on to the next page. The manual page prefills
 * editable heart-rate and speed fields with the same estimates and parses whatever the user leaves
 * in them. Both pages cast Activity to OnboardingActivity and read its resource manager, culture
 * and user, so they only work when that activity hosts them.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.Resources.Strings;
using DrariZo.Models.Enums;
using Java.Text;
using Fragment = Android.Support.V4.App.Fragment;

namespace LanneTra.Droid.Fragments
{
    public class OnboardingDefaultGenerationFragment : Fragment
    {
        Android.Views.View _view;
        OnboardingActivity _activity;
        TextView _textTextView;
        Button _generateButton;
        TextView _levelKnownButton;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.OnboardingDefaultGenerationLayout, null);
            // This cast throws if the fragment is attached to any other activity type.
            _activity = (OnboardingActivity)Activity;
            _textTextView = _view.FindViewById<TextView>(Resource.Id.TextTextView);
            _generateButton = _view.FindViewById<Button>(Resource.Id.GenerateButton);
            _levelKnownButton = _view.FindViewById<TextView>(Resource.Id.LevelKnownButton);

            _generateButton.Click += _generateButton_Click;
            _levelKnownButton.Click += _levelKnownButton_Click;
            // Labels are read from the activity's resource manager in the activity's culture.
            _levelKnownButton.Text = _activity._resourceManager.GetString("app-planCreator-knowLevel", _activity._cultureInfo);
            _generateButton.Text = _activity._resourceManager.GetString("app-planCreator-normalTest", _activity._cultureInfo);
            _textTextView.Text = _activity._resourceManager.GetString("app-planCreator-dontWantTestText", _activity._cultureInfo);
            // Assigning PaintFlags replaces the view's existing paint flags with the underline
            // flag alone.
            _levelKnownButton.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;


            return _view;
        }

        void _generateButton_Click(object sender, System.EventArgs e)
        {
            // Every plan generated from this button starts at the Beginner level.
            OnboardingActivity._requirements.CoachingPlanLevel = CoachingPlanLevel.Beginner;

            // Age is only the difference between calendar years, ignoring month and day. At age 30
            // a male gets a distance of 1 and a maximum of 220 - 30 = 190; any other gender gets
            // 0.9 and 226 - 30 = 196.
            if (_activity._user.Gender == Gender.Male)
            {
                OnboardingActivity._requirements.TestDistance = 1;
                OnboardingActivity._requirements.TestMaximumHeartRate = 220 - (DateTime.Now.Year - _activity._user.Birthday.Year);
            }

            else
            {
                OnboardingActivity._requirements.TestDistance = 0.9;
                OnboardingActivity._requirements.TestMaximumHeartRate = 226 - (DateTime.Now.Year - _activity._user.Birthday.Year);
            }


            // The average is always 10 below the maximum, so 190 gives 180.
            OnboardingActivity._requirements.TestAverageHeartRate = OnboardingActivity._requirements.TestMaximumHeartRate - 10;
            _activity.GeneratePlan(true);
        }

        void _levelKnownButton_Click(object sender, EventArgs e)
        {
            // Clears SkipManualGeneration2 and then moves to the pager page right after this one.
            _activity.SkipManualGeneration2 = false;
            _activity._viewPager.CurrentItem = (_activity._viewPager.CurrentItem + 1);

        }
    }

    public class OnboardingManualGenerationFragment : Fragment
    {
        Android.Views.View _view;
        OnboardingActivity _activity;
        TextView _titleTextView;
        TextView _maxHRTextView;
        TextView _MASTextView;
        EditText _maxHREditText;
        EditText _MASEditText;
        Button _generateButton;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.OnboardingManualGenerationLayout, null);
            _activity = (OnboardingActivity)Activity;

            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _maxHRTextView = _view.FindViewById<TextView>(Resource.Id.MaxHRTextView);
            _MASTextView = _view.FindViewById<TextView>(Resource.Id.MASTextView);
            _maxHREditText = _view.FindViewById<EditText>(Resource.Id.MaxHREditText);
            _MASEditText = _view.FindViewById<EditText>(Resource.Id.MASEditText);
            _generateButton = _view.FindViewById<Button>(Resource.Id.GenerateButton);

            _generateButton.Click += _generateButton_Click;

            if (_activity._user.Gender == Gender.Male)
            {
                // Prefills the same estimates the default page uses: at age 30 a male sees 190 and
                // 10, and others see 196 and 9.
                _maxHREditText.Text = (220 - (DateTime.Today.Year - _activity._user.Birthday.Year)).ToString();
                _MASEditText.Text = "10";
            }

            else
            {
                _maxHREditText.Text = (226 - (DateTime.Today.Year - _activity._user.Birthday.Year)).ToString();
                _MASEditText.Text = "9";
            }


            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-myLevel", _activity._cultureInfo);
            _maxHRTextView.Text = _activity._resourceManager.GetString("app-planCreator-maxHR", _activity._cultureInfo);
            _MASTextView.Text = _activity._resourceManager.GetString("app-planCreator-MAS", _activity._cultureInfo);
            _generateButton.Text = _activity._resourceManager.GetString("app-planCreator-normalTest", _activity._cultureInfo);

            return _view;
        }

        void _generateButton_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty. Text made only of spaces passes this check and then
            // fails when it is parsed.
            if (!string.IsNullOrEmpty(_maxHREditText.Text) && !string.IsNullOrEmpty(_MASEditText.Text))
            {
                try
                {
                    OnboardingActivity._requirements.CoachingPlanLevel = CoachingPlanLevel.Beginner;

                    var numberSeparator = _activity._cultureInfo.NumberFormat.NumberDecimalSeparator;

                    // Converts the decimal mark to the one the culture uses and writes it back
                    // into the field, so "9.5" becomes "9,5" in a culture that uses commas.
                    if(numberSeparator == ","&& _MASEditText.Text.Contains("."))
                    {
                        _MASEditText.Text = _MASEditText.Text.Replace(".", ",");
                    }
                    else if(numberSeparator == "." && _MASEditText.Text.Contains(","))
                    {
                        _MASEditText.Text = _MASEditText.Text.Replace(",", ".");
                    }
                    // The speed is divided by 10, so the prefilled 10 and 9 give 1 and 0.9, the
                    // same distances the default page sets; "9,5" gives 0.95.
                    OnboardingActivity._requirements.TestDistance = double.Parse(_MASEditText.Text, _activity._cultureInfo) / 10;
                    // Needs a whole number; input such as "180.5" throws and ends in the catch
                    // below.
                    OnboardingActivity._requirements.TestMaximumHeartRate = int.Parse(_maxHREditText.Text);
                    OnboardingActivity._requirements.TestAverageHeartRate =OnboardingActivity._requirements.TestMaximumHeartRate - 10;

                    _activity.GeneratePlan(true);
                }
                catch (System.Exception)
                {
                    // Any exception from parsing or from GeneratePlan shows a generic error
                    // dialog. Values assigned before the exception stay in _requirements.
                    var dialog = new AlertDialog.Builder(_activity, Resource.Style.AlertDialogStyle).SetMessage(_activity._resourceManager.GetString("app-errorHasOccured", _activity._cultureInfo)).SetTitle(_activity._resourceManager.GetString("app-caution", _activity._cultureInfo)).SetPositiveButton("Ok", (a, b) =>
                    {

                        // The OK handler adds nothing; pressing a dialog button dismisses the
                        // alert on its own.
                        return;

                    });
                    dialog.Create().Show();
                    return;
                }
            }
            else
            {
                // Shown when either field is empty; in that case nothing is written to the
                // requirements.
                var dialog = new AlertDialog.Builder(_activity, Resource.Style.AlertDialogStyle).SetMessage(_activity._resourceManager.GetString("app-planCreator-emptyFields", _activity._cultureInfo)).SetTitle(_activity._resourceManager.GetString("app-caution", _activity._cultureInfo)).SetPositiveButton("Ok", (a, b) =>
                {

                    return;

                });
                dialog.Create().Show();
            }
        }
    }
}
