/*
 * Builds dropdown rows for tracking options, where each item string is a key that selects a
 * localised label and a drawable icon. The known keys are "activityType", "heartRates", and the
 * activity types indoor, outdoor, cycling, walking, indoor walking, indoor cycling and elliptical.
 * Labels come from the resource manager and culture given by the caller. Picasso loads each icon
 * from a drawable resource into the row's image view.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lannetra.Droid;

using Square.Picasso;

namespace LanneTra.Droid.Adapters
{
	public class TrackingDropdownAdapter : BaseAdapter<string>
	{
		private readonly List<string> _items;
		private readonly Activity _activityContext;

		/// <summary>
		/// Supplied by the caller together with _cultureInfo, so labels follow the caller's culture
		/// choice.
		/// </summary>
		private ResourceManager _resourceManager;
		private CultureInfo _cultureInfo;

		public TrackingDropdownAdapter(Activity activityContext, List<string> items, ResourceManager resourceManager, CultureInfo cultureInfo)
		{
			this._activityContext = activityContext;
			this._items = items;
			this._resourceManager = resourceManager;
			this._cultureInfo = cultureInfo;
		}

		/// <summary>
		/// The row position doubles as the item id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override string this[int index] { get { return _items[index]; } }

		public override int Count { get { return _items.Count; } }

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = _items[position];

			// A row passed in by the spinner is reused; otherwise one is inflated with the parent
			// for layout parameters but not attached.
			var view = convertView ?? _activityContext.LayoutInflater.Inflate(Resource.Layout.performance_tracking_spinner_list_item, parent, false);

			Typeface typefaceBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
			Typeface typefaceRegular = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
			Typeface typefaceLight = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");

			ImageView imageView = view.FindViewById<ImageView>(
				Resource.Id.performance_tracking_spinner_list_item_imageView);
			TextView textView = view.FindViewById<TextView>(
				Resource.Id.performance_tracking_spinner_list_item_textView);
			ImageView arrowImageView = view.FindViewById<ImageView>(
				Resource.Id.performance_tracking_spinner_list_item_selected_imageView);

			// Keys must match exactly, including case. An unknown key falls to default and sets
			// nothing, so a new row keeps the layout's own text and image, and a reused row keeps
			// the previous item's label and icon.
			switch (item)
			{
				case "activityType":
					textView.Text = _resourceManager.GetString("app-demo-typeOfRun", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_runniner).Into(imageView);
					break;
				// The heart-rate option takes its label from the Bluetooth settings title string.
				case "heartRates":
					textView.Text = _resourceManager.GetString("app-settings-bluetoothTitle", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.heart_rate_icon).Into(imageView);
					break;
				case "activityTypeIndoor":
					textView.Text = _resourceManager.GetString("app-typeOfRun-indoor", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_indoor_green).Into(imageView);
					break;
				case "activityTypeOutdoor":
					textView.Text = _resourceManager.GetString("app-typeOfRun-outdoor", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_outdoor_green).Into(imageView);
					break;
				case "activityTypeCycling":
					textView.Text = _resourceManager.GetString("app-typeOfRun-cycling", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.bike).Into(imageView);
					break;
				// The walking option takes its label from an exercise-name string rather than a
				// typeOfRun string.
				case "activityTypeWalking":
					textView.Text = _resourceManager.GetString("app-exerciseName-WLWalk", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.walking_stick).Into(imageView);
					break;
				// The indoor walking and indoor cycling options share the indoor character but use
				// orange and blue variants.
				case "activityTypeIndoorWalking":
					textView.Text = _resourceManager.GetString("app-indoorWalking", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_indoor_orange).Into(imageView);
					break;
				case "activityTypeIndoorCycling":
					textView.Text = _resourceManager.GetString("app-indoorCycling", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_indoor_blue).Into(imageView);
					break;
				case "activityTypeElliptical":
					textView.Text = _resourceManager.GetString("app-elliptical", _cultureInfo);
					Picasso.With(_activityContext).Load(Resource.Drawable.character_elliptical).Into(imageView);
					break;
				default:
					break;
			}
			return view;
		}
	}
}
