/*
 * Feeds a view pager seven first-test intro fragments in a fixed order, from the warm-up page at
 * position 0 to the regeneration page at position 6, and returns null for any position outside 0
 * to 6.
 */
using Android.Support.V4.App;

using LanneTra.Droid.Fragments;

namespace LanneTra.Droid.Adapters
{
	public class FirestTestIntroPagerAdapter : FragmentPagerAdapter
	{
		public FirestTestIntroPagerAdapter(FragmentManager fragmentManager) : base(fragmentManager) { }

		public override Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					return new FirstTestIntroWarmupFragment();
				case 1:
					return new FirstTestIntroButtKicksFragment();
				case 2:
					return new FirstTestIntroSkippingFragment();
				case 3:
					return new FirstTestIntroSprintingFragment();
				case 4:
					return new FirstTestIntroRestingFragment();
				case 5:
					return new FirstTestIntroFullSpeedFragment();
				case 6:
					return new FirstTestIntroRegenerationFragment();
				default:
					return null;
			}
		}

		/// <summary>
		/// Kept equal to the number of cases in GetItem, so the pager only asks for positions that
		/// produce a fragment.
		/// </summary>
		public override int Count { get { return 7; } }
	}
}
