/*
 * Binds a list of business user ranking entries to list rows showing position, username, fits and
 * team. The caller's list is held by reference and read on every call, so Count, the indexer and
 * GetView follow its current contents once the list view is refreshed. GetView reuses a recycled
 * row when given one and sets every shown field again, so no text carries over from the row's
 * previous use.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using DrariZo.Models.DTO;
using System.Collections.Generic;

namespace LanneTra.Droid.Adapters
{
    public class BusinessRankingAdapter : BaseAdapter<BusinessUserDTO>
    {
        /// <summary>
        /// Kept by reference, not copied; a list index equals the row position.
        /// </summary>
        private readonly List<BusinessUserDTO> _users;
        private readonly Activity _activityContext;

        public BusinessRankingAdapter(Activity activityContext, List<BusinessUserDTO> users)
        {
            _activityContext = activityContext;
            _users = users;
        }

        /// <summary>
        /// The row id is its position, so ids change when entries move.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override BusinessUserDTO this[int index] => _users[index];

        public override int Count => _users.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BusinessUserDTO item = _users[position];

            View view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.listviewitem_businessranking, parent, false);

            Typeface robotoCondensedBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface robotoCondensedRegular = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface robotoCondensedLight = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            LinearLayout linearLayout = view.FindViewById<LinearLayout>(Resource.Id.businessRankingLayout);
            // A white background with 6-pixel rounded corners is built for every row that is
            // bound.
            GradientDrawable drawable = new GradientDrawable();
            drawable.SetColor(Color.ParseColor("#ffffff"));
            drawable.SetCornerRadius(6);
            linearLayout.Background = drawable;

            TextView positionTextView = view.FindViewById<TextView>(Resource.Id.positionTextView);
            TextView nameTextView = view.FindViewById<TextView>(Resource.Id.nameTextView);
            TextView fitTextView = view.FindViewById<TextView>(Resource.Id.rankFitTextView);
            TextView teamTextView = view.FindViewById<TextView>(Resource.Id.rankTeamTextView);

            positionTextView.Typeface = robotoCondensedLight;
            nameTextView.Typeface = robotoCondensedLight;
            fitTextView.Typeface = robotoCondensedLight;
            teamTextView.Typeface = robotoCondensedLight;

            positionTextView.Text = item.Position.ToString();
            nameTextView.Text = item.Username;
            // The "0" format rounds to a whole number; a fractional value such as 12.6 shows as
            // 13.
            fitTextView.Text = item.Fits.ToString("0");
            // Null and empty teams both show "-", so the column is never blank.
            if (!string.IsNullOrEmpty(item.Team))
            {
                teamTextView.Text = item.Team;
            }
            else
            {
                teamTextView.Text = "-";
            }

            return view;
        }
    }
}
