/*
 * Supplies a view pager with fragments and page titles by position. Both come from the
 * constructor, and Count is taken from the fragment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace LanneTra.Droid
{
    class ViewPagerAdapter: FragmentPagerAdapter

    {
        List<Android.Support.V4.App.Fragment> mFragmentList = new List<Android.Support.V4.App.Fragment>();

        private readonly Java.Lang
            .ICharSequence[] titles;

        public ViewPagerAdapter(Android.Support.V4.App.FragmentManager manager,List<Android.Support.V4.App.Fragment> fragments, Java.Lang
            .ICharSequence[] titles) : base(manager)
        {
            // Keeps the caller's list object, not a copy, so changes made on either side are seen
            // by the pager.
            this.mFragmentList = fragments;
            this.titles = titles;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return mFragmentList[position];
        }

        public void AddFragment(Android.Support.V4.App.Fragment fragment, String title)
        {
            // Only the fragment is added. Titles come solely from the constructor array.
            mFragmentList.Add(fragment);
        }
        public override int Count => mFragmentList.Count();

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // Indexes the title array by position, so the array needs an entry for every fragment,
            // including any added later.
            return titles[position];
        }
    }
}
