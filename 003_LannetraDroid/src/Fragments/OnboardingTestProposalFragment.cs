/*
 * Onboarding page that lets the user take the level test or continue without it. Each button sets
 * the host OnboardingActivity's SkipManualGeneration flag and then advances the activity's view
 * pager. Choosing the test sets the flag to true and jumps three pages ahead; continuing without
 * it sets the flag to false and moves one page on. All labels come from the activity's resource
 * manager and culture.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using LanneTra.Resources.Strings;
using DrariZo.Models;
using DrariZo.Models.Enums;
using Java.Lang;
using Java.Text;
using Fragment = Android.Support.V4.App.Fragment;

namespace LanneTra.Droid.Fragments
{
    public class OnboardingTestProposalFragment : Fragment
    {
        Android.Views.View _view;
        OnboardingActivity _activity;
        TextView _titleTextView;
        TextView _textTextView;
        Button _doTestButton;
        TextView _skipTestButton;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.OnboardingTestProposalLayout, null);
            // The cast throws unless the host activity is an OnboardingActivity.
            _activity = (OnboardingActivity)Activity;

            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _textTextView = _view.FindViewById<TextView>(Resource.Id.TextTextView);
            _doTestButton = _view.FindViewById<Button>(Resource.Id.DoTestButton);
            _skipTestButton = _view.FindViewById<TextView>(Resource.Id.SkipTestButton);

            _doTestButton.Click += _doTestButton_Click;
            _skipTestButton.Click += _skipTestButton_Click;
            _skipTestButton.Text = _activity._resourceManager.GetString("app-planCreator-continueWithoutTest", _activity._cultureInfo);
            _doTestButton.Text = _activity._resourceManager.GetString("app-planCreator-doTest", _activity._cultureInfo);
            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-evaluateLevel", _activity._cultureInfo);
            _textTextView.Text = _activity._resourceManager.GetString("app-planCreator-testDescription", _activity._cultureInfo);
            // Assigning PaintFlags replaces the view's flags with the underline flag alone.
            _skipTestButton.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;

            return _view;
        }

        void _doTestButton_Click(object sender, EventArgs e)
        {
            _activity.SkipManualGeneration = true;
            // Jumps three pages from the current index, so page 2 goes to 5, passing over the next
            // two pages.
            _activity._viewPager.CurrentItem = (_activity._viewPager.CurrentItem + 3);
        }

        void _skipTestButton_Click(object sender, EventArgs e)
        {
            _activity.SkipManualGeneration = false;
            // Goes to the next page, so page 2 goes to 3.
            _activity._viewPager.CurrentItem = (_activity._viewPager.CurrentItem + 1);
        }
    }
}
