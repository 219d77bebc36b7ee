/*
 * Hosts the first tab of the tracking screen: two frames, each with a value text view and a label
 * text view. OnCreateView inflates the layout, stores the six views in fields and sets bold fonts
 * on the values and light fonts on the labels. OnViewCreated then calls back into the
 * TrackingActivity passed to the constructor. The public getters give the activity access to the
 * stored views. The getters return null until OnCreateView has run.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Activities;
using LanneTra.Resources.Strings;
using V4Fragment = Android.Support.V4.App.Fragment;

namespace LanneTra.Droid.Fragments
{
    public class FragmentOne : V4Fragment
    {
        private LinearLayout _frame1Layout;
        private LinearLayout _frame2Layout;

        private TextView _frame1ValueTextView;
        private TextView _frame2ValueTextView;
        private TextView _frame1LabelTextView;
        private TextView _frame2LabelTextView;

        /// <summary>
        /// Set only by the one-argument constructor. The parameterless constructor leaves it null.
        /// </summary>
        private TrackingActivity _caller;

        public FragmentOne(){}

        public FragmentOne(TrackingActivity caller)
        {
            _caller = caller;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.TrainingActivitiesTabContentOne, container, false);

            _frame1Layout = view.FindViewById<LinearLayout>(Resource.Id.frame1_layout);
            _frame2Layout = view.FindViewById<LinearLayout>(Resource.Id.frame2_layout);

            _frame1ValueTextView = view.FindViewById<TextView>(Resource.Id.frame1_value);
            _frame2ValueTextView = view.FindViewById<TextView>(Resource.Id.frame2_value);
            _frame1LabelTextView = view.FindViewById<TextView>(Resource.Id.frame1_label);
            _frame2LabelTextView = view.FindViewById<TextView>(Resource.Id.frame2_label);

            // Must come after the FindViewById calls, because it sets fonts on the fields they
            // fill.
            InitializeFontTypeFace();

            return view;
        }

        /// <summary>
        /// Values use the bold face and labels use the light face. Both are loaded from the
        /// activity's assets on every call.
        /// </summary>
        private void InitializeFontTypeFace()
        {
            Typeface typefaceLight = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            Typeface typefaceBold = Typeface.CreateFromAsset(this.Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

            _frame1ValueTextView.Typeface = typefaceBold;
            _frame2ValueTextView.Typeface = typefaceBold;

            _frame1LabelTextView.Typeface = typefaceLight;
            _frame2LabelTextView.Typeface = typefaceLight;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        /// <summary>
        /// Runs after OnCreateView has filled all six view fields, so getters used from here return
        /// the found views.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The empty catch discards any exception from these calls, including the one raised
            // when _caller is null. The view is still shown, but its frames and labels are left as
            // inflated.
            try
            {
                // Called before SetLabelsText, keeping the activity's call order fixed.
                _caller.GetFramesOfFirstTab();

                _caller.SetLabelsText();
            }
            catch { }
        }

        /// <summary>
        /// Returns the first frame's container once the view exists, or null before that.
        /// </summary>
        public LinearLayout GetFrame1()
        {
            return this._frame1Layout;
        }

        public LinearLayout GetFrame2()
        {
            return this._frame2Layout;
        }

        public TextView GetFrame1Value()
        {
            return this._frame1ValueTextView;
        }

        public TextView GetFrame2Value()
        {
            return this._frame2ValueTextView;
        }

        public TextView GetFrame1Label()
        {
            return this._frame1LabelTextView;
        }

        public TextView GetFrame2Label()
        {
            return this._frame2LabelTextView;
        }
    }
}
