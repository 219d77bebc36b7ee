/*
 * Renders training items as rows and picks the layout by SpeedMax. Items with a SpeedMax of zero
 * get a compact layout with only name and duration; all others get the full layout with speed,
 * heart-rate and restitution fields. In the full layout, regen items show speed but blank
 * heart-rate fields, and the rest show the maximum heart rate, or "-" when it is zero. When
 * showSpeeds is false, which is not the default, every speed is shown as "-".
 */
using System.Collections.Generic;

using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Lannetra.Droid;
using DrariZo.Models.DTO;

namespace LanneTra.Droid.Adapters
{
	public class TrainingAdapter : BaseAdapter<TrainingItemDTO>
	{
		private readonly Activity _activityContext;
		private readonly List<TrainingItemDTO> _trainingItems;
		/// <summary>
		/// A snapshot of the settings taken at construction; GetTheme reads the theme from it.
		/// </summary>
		private SettingsApp _settings;

		private bool _showSpeeds;

		public TrainingAdapter(Activity activityContext, List<TrainingItemDTO> trainingItem, bool showSpeeds=true)
		{
			this._activityContext = activityContext;
			this._trainingItems = trainingItem;
			_settings = SettingsSingleton.GetInstance(_activityContext).GetSettings();
			_showSpeeds = showSpeeds;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override TrainingItemDTO this[int position] { get { return _trainingItems[position];}}
		public override int Count { get { return _trainingItems.Count;} }

		/// <summary>
		/// Maps the theme selected in the settings snapshot to a name through ThemeManager.
		/// </summary>
		public string GetTheme()
		{
			return new ThemeManager().GetTheme(_settings.ThemeSelected);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = _trainingItems[position];

			Typeface typefaceBold = Typeface.CreateFromAsset(_activityContext.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");

			// A new row is inflated on every call and convertView is not used; because there are
			// two layouts, a reused row could belong to the other one.
			View view;

			// An exact zero SpeedMax selects the compact layout with no speed or heart-rate
			// fields.
			if (item.SpeedMax == 0)
			{
				view = _activityContext.LayoutInflater.Inflate(Resource.Layout.training_content_item_no_performance, null);

				TextView trainingTextView = view.FindViewById<TextView>(Resource.Id.training_content_training_name_no_performance_textView);
				TextView durationTextView = view.FindViewById<TextView>(Resource.Id.training_content_training_duration_textView);

				trainingTextView.Typeface = typefaceBold;
				durationTextView.Typeface = typefaceBold;

				trainingTextView.Text = item.TrainingLabel.ToString();
				// Under an hour the duration is shown as mm:ss, so 5 min 7 s is "05:07"; otherwise
				// it is h:mm:ss, so 1 h 2 min 3 s is "1:02:03". Hours is the hour part of the
				// TimeSpan, so whole days are not shown.
				if(item.Duration.Hours == 0)
				{
					durationTextView.Text = string.Format("{0}:{1}", item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
				}
				else
				{ 
					durationTextView.Text = string.Format("{0}:{1}:{2}", item.Duration.Hours.ToString("0"), item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
				}
			}
			else
			{
				view = _activityContext.LayoutInflater.Inflate(Resource.Layout.training_content_item, null);

				TextView trainingTextView = view.FindViewById<TextView>(Resource.Id.training_content_training_name_textView);
				TextView durationTextView = view.FindViewById<TextView>(Resource.Id.training_content_training_duration_textView);
				TextView speedTextView = view.FindViewById<TextView>(Resource.Id.stress_test_exercise_item_heartrate_textView);
				TextView heartRateTextView = view.FindViewById<TextView>(Resource.Id.training_content_training_heartrate_textView);

				TextView trainingTextViewRestitutionTitle = view.FindViewById<TextView>(Resource.Id.training_content_training_name_restitution_textView);
				TextView heartRateTextViewRestitution = view.FindViewById<TextView>(Resource.Id.training_content_training_duration_title_restitution_textView);

				trainingTextView.Typeface = typefaceBold;
				durationTextView.Typeface = typefaceBold;
				speedTextView.Typeface = typefaceBold;
				heartRateTextView.Typeface = typefaceBold;

				trainingTextViewRestitutionTitle.Typeface = typefaceBold;
				heartRateTextViewRestitution.Typeface = typefaceBold;

				// Regen rows show name, duration and speed; both heart-rate texts are cleared.
				if (item.IsRegen)
				{
					trainingTextView.Text = item.TrainingLabel.ToString();
					if(item.Duration.Hours == 0)
					{
						durationTextView.Text = string.Format("{0}:{1}", item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
					}
					else
					{
						durationTextView.Text = string.Format("{0}:{1}:{2}", item.Duration.Hours.ToString("0"), item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
					}

					if(_showSpeeds)
					{
						// Speed uses one decimal, so 12.34 is shown as "12.3".
						speedTextView.Text = string.Format("{0}", item.SpeedMax.ToString("0.0"));
					}
					else
					{
						speedTextView.Text = "-";
					}
					heartRateTextView.Text = string.Empty;
					heartRateTextViewRestitution.Text = string.Empty;
				}
				else
				{
					trainingTextView.Text = item.TrainingLabel.ToString();
					if (item.Duration.Hours == 0)
					{
						durationTextView.Text = string.Format("{0}:{1}", item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
					}
					else
					{
						durationTextView.Text = string.Format("{0}:{1}:{2}", item.Duration.Hours.ToString("0"), item.Duration.Minutes.ToString("00"), item.Duration.Seconds.ToString("00"));
					}

					// Same speed rule as for regen rows: one decimal, or "-" when speeds are
					// hidden.
					if (_showSpeeds)
					{
						speedTextView.Text = string.Format("{0}", item.SpeedMax.ToString("0.0"));
					}
					else
					{
						speedTextView.Text = "-";
					}

					// A zero maximum is shown as "-"; otherwise the value is rounded to a whole
					// number, so 171.6 is shown as "172".
					if (item.HeartrateMax == 0)
					{
						heartRateTextView.Text = "-";
					}
					else
					{
						heartRateTextView.Text = string.Format("{0}", item.HeartrateMax.ToString("0"));
					}					
				}
			}
			return view;
		}
	}
}
