/*
 * Provides the twelve onboarding steps as pager pages in the order the user meets them: gender,
 * birthday, height, weight, goal, goal date, weekly and daily availability, test proposal, default
 * and manual generation, and monitor connection. Positions above 11 return null.
 */
using Android.Support.V4.App;

using LanneTra.Droid.Fragments;

namespace LanneTra.Droid.Adapters
{
	public class OnboardingPagerAdapter : FragmentPagerAdapter
	{
		public OnboardingPagerAdapter(FragmentManager fragmentManager) : base(fragmentManager) { }

		public override Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					return new OnboardingGenderFragment();
				case 1:
					return new OnboardingBirthdayFragment();
				case 2:
					return new OnboardingHeightFragment();
				case 3:
					return new OnboardingWeightFragment();
				case 4:
					return new OnboardingGoalFragment();
				case 5:
					return new OnboardingGoalDateFragment();
				case 6:
					return new OnboardingAvailabilityWeeklyFragment();
				case 7:
					return new OnboardingAvailabilityDailyFragment();
				case 8:
					return new OnboardingTestProposalFragment();
				case 9:
					return new OnboardingDefaultGenerationFragment();
				case 10:
					return new OnboardingManualGenerationFragment();
				case 11:
					return new OnboardingMonitorConnectionFragment();
				default:
					return null;
			}
		}

		/// <summary>
		/// Must stay equal to the case count in GetItem, so adding a step means changing both.
		/// </summary>
		public override int Count { get { return 12; } }
	}
}
