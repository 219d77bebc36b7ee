/*
 * Shows each gamification rank as a row with its image and its Fits value. The image path is
 * resolved from the rank label by LocalStorageManager, and Picasso loads the file into the row's
 * image view. The Fits number is drawn in the Maven Pro font.
 */
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lannetra.Droid;
using Lannetra.Droid.Models;

using Java.IO;

using Square.Picasso;

namespace LanneTra.Droid.Adapters
{
	public class GamificationRankListAdapter : BaseAdapter<FitRanksModel>
	{
		private readonly List<FitRanksModel> _ranks;
		private readonly Activity _activityContext;

		/// <summary>
		/// One storage manager, created with the adapter, resolves image paths for every row.
		/// </summary>
		private LocalStorageManager _localStorageManager;

		public GamificationRankListAdapter(Activity activityContext, List<FitRanksModel> ranks)
		{
			_activityContext = activityContext;
			_ranks = ranks;
			_localStorageManager = new LocalStorageManager();
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override FitRanksModel this[int index] { get { return _ranks[index]; } }

		public override int Count { get { return _ranks.Count; } }

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var rank = _ranks[position];

			var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.gamification_ranks_list_item, null);

			Typeface typefaceBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/Maven Pro Regular.otf");

			TextView fitTextView = view.FindViewById<TextView>(Resource.Id.performance_tracking_spinner_list_item_textView);
			ImageView rankImageView = view.FindViewById<ImageView>(Resource.Id.gamification_ranks_list_image_rank);

			// check thumb rank
			string pathToImage = _localStorageManager.GetPathToGamificationRankImage(_activityContext, rank.RankLabel);

			// Load Image
			File file = new File(pathToImage);
			// The load runs through RunOnUiThread and fits the image inside the view without
			// cropping; right after that call, the file's entry is evicted from Picasso's memory
			// cache.
			_activityContext.RunOnUiThread(() =>
				Picasso.With(_activityContext)
				.Load(file)
				.Fit()
				.CenterInside()
				.Into(rankImageView));

			// Clear Cache
			Picasso.With(_activityContext).Invalidate(file);
			file.Dispose();

			// Fits is rounded to a whole number, so 250.4 is shown as "250".
			fitTextView.Text = rank.Fits.ToString("0");
			fitTextView.Typeface = typefaceBold;

			return view;
		}
	}
}
