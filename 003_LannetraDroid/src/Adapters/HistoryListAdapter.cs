/*
 * Binds a list of activity models to list rows: an item with an unset StopTime becomes a
 * month-and-year header row, and every other item becomes an activity row with a type icon, a sync
 * tint, a relative date, a distance and a duration. The constructor captures the app settings, one
 * typeface and a resolved culture. GetView then calls GetTheme, GetDaysBefore and GetMonthText as
 * helpers while it builds each row. Localized labels come from the shared string resource manager,
 * looked up in that culture.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Runtime;
using Android.Graphics;
using Android.Content.Res;
using System.Resources;
using System.Globalization;
using System.Threading;
using LanneTra.Droid.Models;
using LanneTra.Resources.Strings;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Adapters
{
	public class HistoryListAdapter : BaseAdapter<ActivityModel>
	{
		readonly List<ActivityModel> _activityItems;
		readonly Android.App.Activity _activityContext;
		private ResourceManager _resourceManager;
		private CultureInfo _cultureInfo;

		public SettingsApp _settings;

		/// <summary>
		/// Month and year of the last header row that GetView built; they only feed that header's
		/// text.
		/// </summary>
		private int _month;
		private int _year;
		private int _countHeader;

		private Typeface fontTypeface;

		public HistoryListAdapter (Android.App.Activity activityContext, List<ActivityModel> historyItems)
		{
			// _settings supplies ThemeSelected, which GetTheme reads each time an activity row is
			// tinted.
			_settings = SettingsSingleton.GetInstance(activityContext).GetSettings();
			_activityItems = historyItems;
			_activityContext = activityContext;
			fontTypeface = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/Maven Pro Regular.otf");

			_resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
			// The thread's current culture is passed through CultureInfoManager.DetermineCulture,
			// and the culture it returns is used for every resource lookup in this adapter.
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			CultureInfoManager culture = new CultureInfoManager();
			_cultureInfo = culture.DetermineCulture(_cultureInfo);
		}

		/// <summary>
		/// Count and the indexer read the caller's list directly, and that list holds header items
		/// as well as activities.
		/// </summary>
		public override int Count{ get { return _activityItems.Count; } }
		public override long GetItemId(int position)
		{ return position; }

		/// <summary>
		/// convertView is never reused. Each call inflates a fresh header or activity layout with
		/// no parent.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// This empty placeholder is what gets returned if an exception is thrown before a
			// layout is inflated.
			View row = new View(_activityContext);

			try{

				var activityResult = _activityItems[position];

				// A StopTime equal to DateTime's default marks the item as a month header rather
				// than a finished activity.
				if (activityResult.StopTime == default(DateTime))
				{
					row = _activityContext.LayoutInflater.Inflate (Resource.Layout.listview_history_header, null);
					_month = activityResult.StartTime.Date.Month;
					_year = activityResult.StartTime.Date.Year;
					TextView Header = row.FindViewById<TextView> (Resource.Id.TVListViewHeader);
					// Month 3 gives the string for resource key march, a space, then the
					// four-digit year.
					Header.Text = string.Format("{0} {1}", GetMonthText(_month), _year);
					Header.Typeface = fontTypeface;
					row.SetOnClickListener(null);
					row.SetOnLongClickListener(null);
					row.SetOnLongClickListener(null);
				}else{
					row = _activityContext.LayoutInflater.Inflate (Resource.Layout.listview_history_v3, null);
					var txtTitle = row.FindViewById<TextView> (Resource.Id.TVListViewHeader);
					var txtTotalDistance = row.FindViewById<TextView> (Resource.Id.TVActivityDistance);
					var tvTotalDuration = row.FindViewById<TextView> (Resource.Id.TVActivityDuration);
					var txtDistance = row.FindViewById<TextView> (Resource.Id.TVActivityTitleDistance);
					var txtDuration = row.FindViewById<TextView> (Resource.Id.TVActivityTitleDuration);
					var ivActivityType = row.FindViewById<ImageView> (Resource.Id.CTVActivityTitle);
					var ivStatus = row.FindViewById<ImageView> (Resource.Id.IVActivityStatusSynced);
					// The icon depends on ActivityType and, for four of the types, also on
					// FieldType. Types not listed keep the layout's own image.
					switch (activityResult.ActivityType) {
					case ActivityType.Running:
						if(activityResult.FieldType == FieldType.Outdoor){
							ivActivityType.SetImageResource(Resource.Drawable.activity_free_outdoor);
						}else{
							ivActivityType.SetImageResource(Resource.Drawable.activity_free_indoor);
						}
						break;
					case ActivityType.RunningTraining:
						if(activityResult.FieldType == FieldType.Outdoor){
							ivActivityType.SetImageResource(Resource.Drawable.activity_serie_outdoor);
						}else{
							ivActivityType.SetImageResource(Resource.Drawable.activity_serie_indoor);
						}
						break;
					case ActivityType.TrainingSpeed:
						ivActivityType.SetImageResource(Resource.Drawable.activity_vma);
						break;
					case ActivityType.SessionPro:
						ivActivityType.SetImageResource(Resource.Drawable.activity_session);
						break;
					case ActivityType.RunningTrainingFirstTest:
						ivActivityType.SetImageResource(Resource.Drawable.activity_6mintest);
						break;
					case ActivityType.RunningTrainingTest:
						ivActivityType.SetImageResource(Resource.Drawable.activity_360test);
						break;
					// Treadmill uses activity_tapis when FieldType is Outdoor and activity_velo
					// otherwise.
					case ActivityType.Treadmill:
						if(activityResult.FieldType == FieldType.Outdoor){
							ivActivityType.SetImageResource(Resource.Drawable.activity_tapis);
						}else{
							ivActivityType.SetImageResource(Resource.Drawable.activity_velo);
						}
						break;
					case ActivityType.SeriesRunPro:
						if(activityResult.FieldType == FieldType.Outdoor){
							ivActivityType.SetImageResource(Resource.Drawable.activity_pro_outdoor);
						}else{
							ivActivityType.SetImageResource(Resource.Drawable.activity_pro_indoor);
						}
						break;
					case ActivityType.Strengthening:
						ivActivityType.SetImageResource(Resource.Drawable.activity_pro_musculation);
						break;
					}
					// Synced activities get a dark grey status tint and unsynced ones a near-white
					// tint.
					if (activityResult.IsSynced)
					{
						ivStatus.SetColorFilter(Android.Graphics.Color.Rgb(87, 87, 87));
					}else{
						ivStatus.SetColorFilter(Android.Graphics.Color.Rgb(241, 241, 241));
					}
					// The type icon is tinted with the hex color that GetTheme returns.
					ivActivityType.SetColorFilter(Android.Graphics.Color.ParseColor(GetTheme()));
					txtTitle.Text = GetDaysBefore(activityResult.StartTime);
					// F2 rounds to two decimals using the current culture's separator, so 5.236
					// shows as "5.24km".
					txtTotalDistance.Text = string.Format("{0}km", activityResult.TotalDistance.ToString("F2"));
					// Adding the duration to DateTime's default turns it into a time of day that
					// HH, mm and ss can format. 1h05m09s shows as 01h05'09" and 42m07s as 42'07".
					// Only the hour component is checked, so whole days are not shown.
					var timeSpan = default(DateTime) + activityResult.TotalDuration;
					if (activityResult.TotalDuration.Hours != 0) {
						tvTotalDuration.Text = string.Format ("{0:HH}h{0:mm}'{0:ss}\"", timeSpan);
					} else {
						tvTotalDuration.Text = string.Format ("{0:mm}'{0:ss}\"", timeSpan);
					}	
					txtTitle.Typeface = fontTypeface;
					txtDistance.Typeface = fontTypeface;
					txtTotalDistance.Typeface = fontTypeface;
					txtDuration.Typeface = fontTypeface;
					tvTotalDuration.Typeface = fontTypeface;

					// Both captions are looked up in the resolved culture.
					txtDistance.Text = _resourceManager.GetString("freeRunSummaryTotalDistanceText", _cultureInfo);
					txtDuration.Text = _resourceManager.GetString("freeRunSummaryDurationText", _cultureInfo);
				}

			}catch{
				return row;
			}
			return row;
		}

		/// <summary>
		/// Maps ThemeSelected values 0 to 12 to hex color strings that Color.ParseColor accepts.
		/// Any other value, negatives included, falls back to the color for 0.
		/// </summary>
		public string GetTheme(){
			switch(_settings.ThemeSelected){
				case 0:
					return "#F44336";
				case 1:
					return "#E91E63";
				case 2:
					return "#9C27B0";
				case 3:
					return "#673AB7";
				case 4:
					return "#3F51B5";
				case 5:
					return "#2196F3";
				case 6:
					return "#03A9F4";
				case 7:
					return "#00BCD4";
				case 8:
					return "#009688";
				case 9:
					return "#4CAF50";
				case 10:
					return "#8BC34A";
				case 11:
					return "#CDDC39";
				case 12:
					return "#FF9800";
				default:
					return "#F44336";

			}
		}

		/// <summary>
		/// Builds the row title by comparing the start date with today's date. The result is today,
		/// yesterday, a day count for up to five days back, or an absolute short date, each
		/// followed by the start time.
		/// </summary>
		private string GetDaysBefore(DateTime dateTime)
		{
			if (dateTime.Date == DateTime.Now.Date) {
				return string.Format("{0}, {1:HH}h{1:mm}", _resourceManager.GetString("today", _cultureInfo), dateTime);
			}else if(dateTime.Date == DateTime.Now.AddDays(-1).Date)
			{
				return string.Format("{0}, {1:HH}h{1:mm}", _resourceManager.GetString("yesterday", _cultureInfo), dateTime);
			}else if(dateTime.Date >= DateTime.Now.AddDays(-5).Date){
				return string.Format("{0} {1} {2}, {3:HH}h{3:mm}", _resourceManager.GetString("thereIs", _cultureInfo), (DateTime.Now.Date-dateTime.Date).TotalDays, _resourceManager.GetString("daysAgo", _cultureInfo), dateTime);
			}else{
				// The short date uses the thread's current culture, because ToString("d") is not
				// given _cultureInfo.
				return string.Format("{0} {1}, {2:HH}h{2:mm}", _resourceManager.GetString("app-history-on", _cultureInfo), dateTime.Date.ToString("d"), dateTime);
			}
		}

		/// <summary>
		/// Month numbers 1 to 12 map to resource keys. Any other number returns "-".
		/// </summary>
		private string GetMonthText(int month){
			switch(month){
			case 1:
				return _resourceManager.GetString("january", _cultureInfo);
			case 2:
				return _resourceManager.GetString("february", _cultureInfo);
			case 3:
				return _resourceManager.GetString("march", _cultureInfo);
			case 4:
				return _resourceManager.GetString("april", _cultureInfo);
			case 5:
				return _resourceManager.GetString("may", _cultureInfo);
			case 6:
				return _resourceManager.GetString("june", _cultureInfo);
			case 7:
				return _resourceManager.GetString("july", _cultureInfo);
			case 8:
				return _resourceManager.GetString("august", _cultureInfo);
			case 9:
				return _resourceManager.GetString("september", _cultureInfo);
			case 10:
				return _resourceManager.GetString("october", _cultureInfo);
			case 11:
				return _resourceManager.GetString("november", _cultureInfo);
			case 12:
				return _resourceManager.GetString("december", _cultureInfo);
			default:
				return "-";
			}
		}

		public override ActivityModel this[int position] {  get { return _activityItems[position]; } }
	}
}
