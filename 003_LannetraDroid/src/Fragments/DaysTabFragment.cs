/*
 * Shows one calendar day as a fragment. The week label, week number and date strings are passed in
 * through the three-argument constructor and stored in fields. OnCreateView later inflates the day
 * template, writes the stored values into its three text views and sets a light, regular or bold
 * Roboto Condensed font on each.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Util;
using Android.Runtime;
using Android.Views;
using V4Fragment = Android.Support.V4.App.Fragment;
using LanneTra.Droid.Activities;
using DrariZo.Models.DTO;
using DrariZo.Models;
using Android.Content.Res;
using Android.Graphics;

namespace LanneTra.Droid.Fragments
{
    public class DaysTabFragment : V4Fragment
    {
        private TextView _weekTextView;
        private TextView _weekNumberTextView;
        private TextView _dateTextView;

        private string _weekText;
        private int _week;
        private string _date;

        /// <summary>
        /// Stores only the values. The views do not exist until OnCreateView runs.
        /// </summary>
        public DaysTabFragment(string weekText, int week, string date)
        {
            _weekText = weekText;
            _week = week;
            _date = date;
        }

        /// <summary>
        /// Leaves the stored values at their defaults, so the views show null text and a week of 0.
        /// </summary>
        public DaysTabFragment()
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Passing false inflates against the container's layout parameters without attaching
            // the view. The fragment manager adds the returned view itself.
            View view = inflater.Inflate(Resource.Layout.TrainingDayCalendarDayTemplate, container, false);

            _weekTextView = view.FindViewById<TextView>(Resource.Id.weekTextViewId);
            _weekNumberTextView = view.FindViewById<TextView>(Resource.Id.weekNumberTextViewId);
            _dateTextView = view.FindViewById<TextView>(Resource.Id.dateTextViewId);

            _weekTextView.Text = _weekText;
            _weekNumberTextView.Text = _week.ToString();
            _dateTextView.Text = _date;

            // Loads the fonts from the hosting activity's assets, so this must run while the
            // fragment is attached.
            Typeface fontLight = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface fontRegular = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface fontBold = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

            _weekNumberTextView.Typeface = fontBold;
            _weekTextView.Typeface = fontRegular;
            _dateTextView.Typeface = fontLight;

            return view;
        }
    }
}
