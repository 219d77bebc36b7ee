/*
 * A two-page pager with the bar chart fragment at position 0 and the line chart fragment at
 * position 1. Both receive the strings passed in under the keys "tests" and "user", so they read
 * the same test and user data. Positions other than 0 and 1 return null.
 */
using Android.OS;
using Android.Support.V4.App;

using LanneTra.Droid.Fragments;

namespace LanneTra.Droid.Adapters
{
	public class PerformanceFeedbackViewPagerAdapter : FragmentPagerAdapter
    {
        private string _allTests;
        private string _user;

        public PerformanceFeedbackViewPagerAdapter(FragmentManager fragmentManager, string allTests, string user) : base(fragmentManager)
        {
            _allTests = allTests;
            _user = user;
        }

        public override Fragment GetItem(int position)
        {
            // A fresh Bundle is built for each page, so the two fragments never share one
            // arguments object.
            Bundle args = new Bundle();
            args.PutString("tests", _allTests);
            args.PutString("user", _user);

            switch (position)
            {
                case 0:
                    return new PerformanceFeedbackBarChartFragment() { Arguments = args };
                case 1:
                    return new PerformanceFeedbackLineChartFragment() { Arguments = args };
                default:
                    return null;
            }
        }

        public override int Count
        {
            get { return 2; }
        }
    }
}
