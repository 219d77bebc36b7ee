/*
 * Lets the user pick a training goal from six buttons during onboarding, records the choice on the
 * onboarding activity and moves the pager on. Each click logs an analytics event, stores the goal
 * on the activity's static requirements object, marks the goal as set and records whether a goal
 * date is still needed. The three general goals (walk-run, weight loss, running improvement) fix
 * the end date themselves and jump two pages ahead. The three race goals leave the end date alone
 * and move to the next page. Becoming the visible page also logs an analytics event.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using DrariZo.Models.Enums;

namespace LanneTra.Droid
{
    public class OnboardingGoalFragment : Fragment
    {
        private View _view;
        private TextView _titleTextView;
        private Button _walkRunButton;
        private Button _weightLossButton;
        private Button _runningImprovementButton;
        private Button _fiveTenKmButton;
        private Button _halfMarathonButton;
        private Button _marathonButton;
        /// <summary>
        /// Host activity cached in OnCreateView; the click handlers write the goal state into it
        /// and drive its pager.
        /// </summary>
        private OnboardingActivity _activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _view = inflater.Inflate(Resource.Layout.OnboardingGoalLayout, null);

            // Must be set before InitializeViewComponents, which reads the resource manager and
            // culture through it.
            _activity = (OnboardingActivity) Activity;

            InitializeViewComponents();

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

                // This fragment is now the visible one
                if (value == true && Activity != null)
                {
                    // Reads the user from the current host rather than the cached field, so it
                    // still works when the setter runs before OnCreateView has set _activity.
                    AnalyticsService.OnboardingGoalEvent(Activity, ((OnboardingActivity) Activity)._user);
                }
            }
        }

        /// <summary>
        /// Initializes the GUI elements.
        /// </summary>
        private void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.title);

            _walkRunButton = _view.FindViewById<Button>(Resource.Id.walkRunButton);
            _weightLossButton = _view.FindViewById<Button>(Resource.Id.weightLossButton);
            _runningImprovementButton = _view.FindViewById<Button>(Resource.Id.runningImprovementButton);
            _fiveTenKmButton = _view.FindViewById<Button>(Resource.Id.fiveTenKmButton);
            _halfMarathonButton = _view.FindViewById<Button>(Resource.Id.halfMarathonButton);
            _marathonButton = _view.FindViewById<Button>(Resource.Id.marathonButton);

            // Each handler writes to shared activity state and the pager rather than to this
            // fragment, so the outcome of a click lives on after the page is left.
            _walkRunButton.Click += _walkRunButton_Click;
            _weightLossButton.Click += _weightLossButton_Click;
            _runningImprovementButton.Click += _runningImprovementButton_Click;
            _fiveTenKmButton.Click += _fiveTenKmButton_Click;
            _halfMarathonButton.Click += _halfMarathonButton_Click;
            _marathonButton.Click += _marathonButton_Click;

            // Button and title texts come from the activity's resource manager in its culture.
            _titleTextView.Text = _activity._resourceManager.GetString("app-planCreator-myGoal", _activity._cultureInfo);
            _walkRunButton.Text = _activity._resourceManager.GetString("app-planGoal-walkAndRun", _activity._cultureInfo);
            _weightLossButton.Text = _activity._resourceManager.GetString("app-planCreator-weightLoss", _activity._cultureInfo);
            _runningImprovementButton.Text = _activity._resourceManager.GetString("app-planGoal-runningImprovement", _activity._cultureInfo);
            _fiveTenKmButton.Text = _activity._resourceManager.GetString("app-planGoal-fiveTen", _activity._cultureInfo);
            _halfMarathonButton.Text = _activity._resourceManager.GetString("app-planGoal-halfMarathon", _activity._cultureInfo);
            _marathonButton.Text = _activity._resourceManager.GetString("app-planGoal-marathon", _activity._cultureInfo);
        }

        /// <summary>
        /// A general goal needs no target date. NoGoalDateNeeded becomes true, EndsOn is fixed
        /// here, and the pager skips a page.
        /// </summary>
        private void _walkRunButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoalWalkEvent(Activity, _activity._user);

            // _requirements is static on OnboardingActivity, so the chosen goal is held at type
            // level rather than on this activity instance.
            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.Walking;
            _activity.IsGoalSet = true;
            _activity.NoGoalDateNeeded = true;
            // DateTime.Now includes the time of day, so EndsOn lands 169 days from this moment,
            // not from midnight.
            OnboardingActivity._requirements.EndsOn = DateTime.Now.AddDays(169);
            // Adding 2 skips the next page: clicking here while on page 3 goes straight to page 5.
            _activity._viewPager.CurrentItem += 2;
        }

        /// <summary>
        /// Same flow as the walk-run handler, with the weight-loss goal and its own analytics
        /// event.
        /// </summary>
        private void _weightLossButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoalWeightLossEvent(Activity, _activity._user);

            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.WeightLoss;
            _activity.IsGoalSet = true;
            _activity.NoGoalDateNeeded = true;
            OnboardingActivity._requirements.EndsOn = DateTime.Now.AddDays(169);
            _activity._viewPager.CurrentItem += 2;
        }

        /// <summary>
        /// Same flow as the walk-run handler, with the running-improvement goal and its own
        /// analytics event.
        /// </summary>
        private void _runningImprovementButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoalBeFitEvent(Activity, _activity._user);

            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.RunningImprovement;
            _activity.IsGoalSet = true;
            _activity.NoGoalDateNeeded = true;
            OnboardingActivity._requirements.EndsOn = DateTime.Now.AddDays(169);
            _activity._viewPager.CurrentItem += 2;
        }

        /// <summary>
        /// A race goal needs a target date, so EndsOn is not set here and the pager advances by one
        /// page, to the page the general goals skip.
        /// </summary>
        private void _fiveTenKmButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoal510KEvent(Activity, _activity._user);

            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.RunningFiveTenKilometers;
            _activity.IsGoalSet = true;
            // Set false explicitly, so a general goal chosen earlier and then replaced does not
            // leave the flag true.
            _activity.NoGoalDateNeeded = false;
            _activity._viewPager.CurrentItem += 1;
        }

        private void _halfMarathonButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoalHalfMarathonEvent(Activity, _activity._user);

            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.RunningHalfMarathon;
            _activity.IsGoalSet = true;
            // Same as the 5/10 km handler: the flag is cleared and the pager moves one page.
            _activity.NoGoalDateNeeded = false;
            _activity._viewPager.CurrentItem += 1;
        }

        private void _marathonButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.OnboardingGoalMarathonEvent(Activity, _activity._user);

            OnboardingActivity._requirements.CoachingPlanGoal = CoachingPlanGoal.RunningMarathon;
            _activity.IsGoalSet = true;
            _activity.NoGoalDateNeeded = false;
            // Same one-page step as the other race goals; the end date is left for a later step to
            // set.
            _activity._viewPager.CurrentItem += 1;
        }
    }
}
