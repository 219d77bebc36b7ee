/*
 * Supplies a view pager with four intro fragments, each created with isBusiness set to true, where
 * positions 0 to 3 map to the first through fourth intro fragment and any other position yields
 * null.
 */
using Android.Support.V4.App;

using LanneTra.Droid.Fragments;

namespace LanneTra.Droid.Adapters
{
	public class BusinessIntroPagerAdapter : FragmentPagerAdapter
	{
		public BusinessIntroPagerAdapter(FragmentManager fragmentManager) : base(fragmentManager) { }

		public override Fragment GetItem(int position)
		{
			switch (position)
			{
				case 0:
					return new Intro1Fragment(isBusiness: true);
				case 1:
					return new Intro2Fragment(isBusiness: true);
				case 2:
					return new Intro3Fragment(isBusiness: true);
				case 3:
					return new Intro4Fragment(isBusiness: true);
				default:
					return null;
			}
		}

		public override int Count { get { return 4; } }
	}
}
