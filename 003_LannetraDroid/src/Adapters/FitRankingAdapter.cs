/*
 * Binds a list of community users to ranking rows that show position, username, fit score and a
 * rank label. The ranks are read once from FitStorageManager when the adapter is built, and each
 * row finds its label by matching the user's FitRank against a rank's Rank number. A row view
 * passed in by the list is reused; otherwise one is inflated from the ranking item layout.
 */
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using Lannetra.Droid;
using Lannetra.Droid.Models;

using DrariZo.Models.DTO;

using Color = Android.Graphics.Color;


namespace LanneTra.Droid.Adapters
{
	public class FitRankingAdapter : BaseAdapter<CommunityUserDTO>
	{
		private readonly List<CommunityUserDTO> _users;
		private readonly Activity _activityContext;
		private readonly List<FitRanksModel> _ranks;

		public FitRankingAdapter(Activity activityContext, List<CommunityUserDTO> users)
		{
			_activityContext = activityContext;
			_users = users;
			// Ranks are loaded once here, so ranks stored after construction are not seen by this
			// adapter.
			_ranks = FitStorageManager.GetAllRanks();
		}

		/// <summary>
		/// The row position doubles as the item id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override CommunityUserDTO this[int index] { get { return _users[index]; } }

		public override int Count { get { return _users.Count; } }

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = _users[position];

			// A reused row gets every field rewritten below, so it keeps nothing from the user it
			// showed before.
			var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.performance_fit_ranking_item, parent, false);

			Typeface typefaceBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
			Typeface typefaceRegular = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
			Typeface typefaceLight = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

			LinearLayout linearLayout = view.FindViewById<LinearLayout>(
				 Resource.Id.performance_fit_ranking_item_background);
			// A new white background with a corner radius of 6 pixels is built on every call and
			// replaces whatever background the row had.
			GradientDrawable drawable = new GradientDrawable();
			drawable.SetColor(Color.ParseColor("#ffffff"));
			drawable.SetCornerRadius(6);
			linearLayout.Background = drawable;

			var positionTextView = view.FindViewById<TextView>(Resource.Id.performance_fit_ranking_item_position_textView);
			var usernameTextView = view.FindViewById<TextView>(Resource.Id.performance_fit_ranking_item_username_textView);
			var fitTextView = view.FindViewById<TextView>(Resource.Id.performance_fit_ranking_item_fit_textView);
			var rankLabelTextView = view.FindViewById<TextView>(Resource.Id.performance_fit_ranking_item_fit_rank_textView);

			positionTextView.Typeface = typefaceLight;
			usernameTextView.Typeface = typefaceLight;
			fitTextView.Typeface = typefaceLight;
			rankLabelTextView.Typeface = typefaceLight;

			positionTextView.Text = item.Position.ToString();
			usernameTextView.Text = item.Username;
			// Fits is shown rounded to a whole number, so 123.6 is shown as "124".
			fitTextView.Text = item.Fits.ToString("0");
			// The label comes from the rank whose Rank equals FitRank cast to int; a user with
			// FitRank 3 gets the label of the rank numbered 3.
			rankLabelTextView.Text = _ranks.OrderBy(r => r.Rank).FirstOrDefault(r => r.Rank == (int)item.FitRank).RankLabel;

			return view;
		}
	}
}
