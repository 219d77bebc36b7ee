/*
 * Gender page of the onboarding pager. It shows a male and a female choice, both dimmed to half
 * opacity, and highlights the one matching the activity's loaded profile. Tapping either the image
 * or its label writes the gender into the activity's shared user object, highlights that choice
 * and moves the pager to page 1, where the activity's page-change handler saves the profile. All
 * texts come from the activity's resource manager and culture, so the fragment only works inside
 * OnboardingActivity.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using DrariZo.Models.Enums;
using LanneTra.Droid.Library;
using Android.Support.V4.App;

namespace LanneTra.Droid
{
    public class OnboardingGenderFragment : Android.Support.V4.App.Fragment
    {
        View _view;

        #region Attributes
        ImageButton _femaleImageButton, _maleImageButton;
        TextView _fragmentTitleTextView, _maleLabelTextView, _femaleLabelTextView;
        #endregion

        OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        #region Initializers
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _view = inflater.Inflate(Resource.Layout.OnboardingGenderFragment, null);
            // The cast must come before InitializeViewComponents, which reads the activity's
            // resource manager and culture.
            _activity = (OnboardingActivity)Activity;

            InitializeViewComponents();

            // Any gender other than Male highlights the female choice.
            if (_activity._user != null)
            {
                if (_activity._user.Gender == Gender.Male)
                {
                    _maleImageButton.Alpha = 1;
                    _maleLabelTextView.Alpha = 1;

                }
                else
                {
                    _femaleImageButton.Alpha = 1;
                    _femaleLabelTextView.Alpha = 1;
                }
            }

            return _view;
        }

        /// <summary>
        /// Logs the gender analytics event each time the pager reports this page as visible. Before
        /// OnCreateView has run, _activity is null and nothing is logged.
        /// </summary>
        public override bool UserVisibleHint
        {
            get { return base.UserVisibleHint; }
            set
            {
                base.UserVisibleHint = value;

                if (value && Activity != null && _activity != null)
                {
                    AnalyticsService.OnboardingGenderEvent(Activity, _activity._user);
                }
            }
        }

        void InitializeViewComponents()
        {
            _fragmentTitleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingGenderFragmentTitleTextView);
            _femaleImageButton = _view.FindViewById<ImageButton>(Resource.Id.onboardingGenderFemaleImageButton);
            _femaleLabelTextView = _view.FindViewById<TextView>(Resource.Id.onboardingGenderFemaleLabelTextView);
            _maleImageButton = _view.FindViewById<ImageButton>(Resource.Id.onboardingGenderMaleImageButton);
            _maleLabelTextView = _view.FindViewById<TextView>(Resource.Id.onboardingGenderMaleLabelTextView);

            _femaleImageButton.Alpha = 0.5f;
            _femaleLabelTextView.Alpha = 0.5f;
            _maleImageButton.Alpha = 0.5f;
            _maleLabelTextView.Alpha = 0.5f;

            _maleImageButton.Click += _maleImageButton_Click;
            _femaleImageButton.Click += _femaleImageButton_Click;

            // The labels reuse the image handlers, so tapping the text selects exactly like
            // tapping the picture.
            _maleLabelTextView.Click += _maleImageButton_Click;
            _femaleLabelTextView.Click += _femaleImageButton_Click;

            _fragmentTitleTextView.Text = _activity._resourceManager.GetString("app-planCreator-Iam", _activity._cultureInfo);
            _femaleLabelTextView.Text = _activity._resourceManager.GetString("app-profile-femaleGender", _activity._cultureInfo);
            _maleLabelTextView.Text = _activity._resourceManager.GetString("app-profile-maleGender", _activity._cultureInfo);
        }
        #endregion


        #region ViewEvents

        /// <summary>
        /// Both choice handlers move the pager to page 1; the page-change handler then saves the
        /// profile with the new gender.
        /// </summary>
        private void _maleImageButton_Click(object sender, System.EventArgs e)
        {
            _activity._user.Gender = Gender.Male;
            _femaleImageButton.Alpha = 0.5f;
            _femaleLabelTextView.Alpha = 0.5f;
            _maleImageButton.Alpha = 1;
            _maleLabelTextView.Alpha = 1;
            _activity._viewPager.CurrentItem = 1;

        }

        private void _femaleImageButton_Click(object sender, System.EventArgs e)
        {
            _activity._user.Gender = Gender.Female;
            _maleImageButton.Alpha = 0.5f;
            _maleLabelTextView.Alpha = 0.5f;
            _femaleImageButton.Alpha = 1;
            _femaleLabelTextView.Alpha = 1;
            _activity._viewPager.CurrentItem = 1;
        }
        #endregion

    }
}
