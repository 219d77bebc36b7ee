/*
 * Feeds a list view with one row per DayItemDTO from a list the caller owns. GetView fills either
 * a recycled row or a newly inflated one with the day title and, when Duration is non-zero, an
 * exercise count. It also sets an alternating background and a done marker. IsEnabled lets the
 * list refuse clicks on items that are not selectable. Item ids are plain positions, so an item's
 * id changes if the list is reordered.
 */
using System;
using Android.Graphics;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using Android.Content;
using Android.Widget;
using Java.Lang;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Support.Design.Widget;
using Android.App;
using Android.InputMethodServices;
using Android.Media;
using Android.Graphics.Drawables;


namespace LanneTra.Droid.Adapters
{
    public class DayAdapter : BaseAdapter<DayItemDTO>
    {

        /// <summary>
        /// Supplies the layout inflater for rows and the asset manager for fonts.
        /// </summary>
        readonly Activity _activityContext;
        /// <summary>
        /// Held by reference, not copied, so the caller's later changes appear once the list view
        /// refreshes.
        /// </summary>
        readonly List<DayItemDTO> _dayItems;


        public DayAdapter(Activity activityContext, List<DayItemDTO> dayItem)
        {
            _activityContext = activityContext;
            _dayItems = dayItem;
         
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override DayItemDTO this[int position]
        {
            get
            {
                return _dayItems[position];
            }
        }

        public override int Count
        {
            get
            {
                return _dayItems.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            var item = _dayItems[position];
            // Reuses the row the list hands back when there is one. Every field below is rewritten
            // because a recycled row still shows the previous item's values.
            var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.ExercicesListViewRowView, null);

            // The typefaces are loaded from assets again on every call, once per row drawn.
            var normalTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            var mediumTypeFace = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            var boldTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

            TextView titleTextView = view.FindViewById<TextView>(Resource.Id.TitleTextView);
            TextView categoryTextView = view.FindViewById<TextView>(Resource.Id.CategoryTextView);
            TextView distanceTextView = view.FindViewById<TextView>(Resource.Id.DistanceTextView);
            TextView durationTextView = view.FindViewById<TextView>(Resource.Id.DurationTextView);
            TextView numberOfExercisesTextView = view.FindViewById<TextView>(Resource.Id.NumberOfExercicesTextView);
            TextView exercicesTextView = view.FindViewById<TextView>(Resource.Id.ExercicesTextView);
            ImageView imageImageView = view.FindViewById<ImageView>(Resource.Id.ExerciseImageView);

            titleTextView.Text = item.Day;

            // Category and distance are blanked on each call so a recycled row never keeps text
            // from another item.
            categoryTextView.Text = "";
            distanceTextView.Text = "";
            // A zero Duration clears both count fields. Otherwise the count shows with a fixed
            // suffix, so NumberOfExercises 5 displays "5" followed by " exercices".
            if (item.Duration == System.TimeSpan.Zero)

            {
                durationTextView.Text = "";
                numberOfExercisesTextView.Text = "";
            }

            else
            {
                durationTextView.Text = item.NumberOfExercises.ToString();
                numberOfExercisesTextView.Text = " exercices";
            }
            // Hidden first so a recycled row from a finished day does not keep its marker; it is
            // shown again below only when IsDone is true.
            imageImageView.Visibility = ViewStates.Invisible;

            titleTextView.Typeface = boldTypeface;
            durationTextView.Typeface = mediumTypeFace;
            numberOfExercisesTextView.Typeface = mediumTypeFace;
            // Even positions (0, 2, 4…) get a light grey background.
            if (position % 2 == 0)
            {
                view.SetBackgroundColor(Color.ParseColor("#f3f3f3"));
                
            }

            if (item.IsDone)
            {
                imageImageView.Visibility = ViewStates.Visible;
                
      

            }

            return view;
        }

        public override bool IsEnabled(int position)
        {


           
            // Returning false makes the list treat the row as disabled, so taps on it are ignored.
            if (!_dayItems[position].IsSelectable)
                return false;
            else
                return true;
        }

    

    }

  


}
