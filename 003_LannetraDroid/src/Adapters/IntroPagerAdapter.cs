/*
 * Supplies four intro pages to a view pager, creating a new fragment for each position from 0 to
 * 3. Count fixes the total at 4, so the null return is reached only for other positions.
 */
using Android.Support.V4.App;
using LanneTra.Droid.Fragments;
using Android.Support.V4.View;

namespace LanneTra.Droid.Adapters
{
	public class IntroPagerAdapter : FragmentPagerAdapter {
		public IntroPagerAdapter (FragmentManager fragmentManager) : base (fragmentManager) {
		}

		public override Fragment GetItem (int position) {
			switch (position) {
			case 0: return new Intro1Fragment ();
			case 1: return new Intro2Fragment ();
			case 2: return new Intro3Fragment ();
			case 3: return new Intro4Fragment ();
			}
			return null;
		}

		public override int Count {
			get { return 4; }
		}
	}
}
