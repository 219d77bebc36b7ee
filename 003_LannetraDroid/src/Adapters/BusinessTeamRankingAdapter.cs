/*
 * Renders a team ranking from business user entries, using the user-ranking row layout. The name
 * column shows the entry's team, the fit column shows its fits rounded to a whole number, and the
 * team column is left empty. As in the user ranking, the caller's list is held by reference and
 * read on every call.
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
    public class BusinessTeamRankingAdapter : BaseAdapter<BusinessUserDTO>
    {
        /// <summary>
        /// Each entry stands for one team row; only Position, Team and Fits are read.
        /// </summary>
        private readonly List<BusinessUserDTO> _users;
        private readonly Activity _activityContext;

        public BusinessTeamRankingAdapter(Activity activityContext, List<BusinessUserDTO> users)
        {
            _activityContext = activityContext;
            _users = users;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override BusinessUserDTO this[int index] => _users[index];

        public override int Count => _users.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            BusinessUserDTO item = _users[position];

            // This is the user-ranking layout, so the same view ids are looked up below.
            View view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.listviewitem_businessranking, parent, false);

            Typeface robotoCondensedBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            Typeface robotoCondensedRegular = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
            Typeface robotoCondensedLight = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

            LinearLayout linearLayout = view.FindViewById<LinearLayout>(Resource.Id.businessRankingLayout);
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

            // The shown rank is the entry's Position, not its list index, so the list's order and
            // the displayed numbers can differ.
            positionTextView.Text = item.Position.ToString();
            // The team name fills the column that the user ranking uses for usernames.
            nameTextView.Text = item.Team;
            fitTextView.Text = item.Fits.ToString("0");
            // This is cleared on every bind, so the layout's team column stays blank in this list.
            teamTextView.Text = "";

            return view;
        }
    }
}
