/*
 * Lists a training session's items in one of two row styles fixed at construction. A live training
 * row shows duration, max speed and max heart rate; a recap row shows duration and one value that
 * depends on the exercise type. In training mode the first row is black and the rest are grey, and
 * showSpeeds together with the exercise type decides whether speed and heart rate appear.
 * Typefaces and the culture for resource lookups are prepared once in the constructor. A null item
 * list shows as an empty list.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace LanneTra.Droid.Adapters
{
    public class SessionTrainingItemsListAdapter : BaseAdapter<TrainingItemDTO>
    {
        private List<TrainingItemDTO> _trainingItems;
        private Activity _context;
        /// <summary>
        /// This is set once, so every row of this adapter uses one layout, and a recycled
        /// convertView always holds the views looked up below.
        /// </summary>
        private bool _isTraining;
        /// <summary>
        /// When false, rows with speed data show "-" for speed but still show heart rate.
        /// </summary>
        private bool _showSpeeds;

        private Typeface _nunitoExtraBoldTypeface;
        private Typeface _nunitoLightTypeface;
        private Typeface _titilliumBoldItalicTypeface;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        public SessionTrainingItemsListAdapter(Activity context, List<TrainingItemDTO> trainingItems, bool isTraining, bool showSpeeds)
        {
            _trainingItems = trainingItems;
            _context = context;
            _isTraining = isTraining;
            _showSpeeds = showSpeeds;

            _nunitoExtraBoldTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-ExtraBold.ttf");
             _nunitoLightTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/Nunito/Nunito-Light.ttf");
             _titilliumBoldItalicTypeface = Typeface.CreateFromAsset(_context.Assets, "fonts/TitilliumWeb/TitilliumWeb-BoldItalic.ttf");

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // Resolved once from the thread culture; used only for the FullSpeed recap text.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count
        {
            get
            {
                // A null list counts as empty, so the list view requests no rows and neither
                // GetView nor the indexer is reached.
                if (_trainingItems == null)
                {
                    return 0;
                }
                return _trainingItems.Count;
            }
        }

        public override TrainingItemDTO this[int position] => _trainingItems[position];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _trainingItems[position];

            View view = null;

            if (_isTraining)
            {
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_speed_v2, null);
                TextView labelTextView = view.FindViewById<TextView>(Resource.Id.trainingLabel);
                TextView timeTextView = view.FindViewById<TextView>(Resource.Id.itemDurationValue);
                TextView kmhTextView = view.FindViewById<TextView>(Resource.Id.itemSpeedValue);
                TextView bpmtextView = view.FindViewById<TextView>(Resource.Id.itemHeartRateValue); 
                TextView speedUnitTextView = view.FindViewById<TextView>(Resource.Id.itemSpeedUnitTextView);
                TextView hearRateUnitTextView = view.FindViewById<TextView>(Resource.Id.itemHeartRateUnitTextView);

                labelTextView.Typeface = _nunitoExtraBoldTypeface;
                timeTextView.Typeface = _titilliumBoldItalicTypeface;
                kmhTextView.Typeface = _titilliumBoldItalicTypeface;
                bpmtextView.Typeface = _titilliumBoldItalicTypeface;
                speedUnitTextView.Typeface = _nunitoLightTypeface;
                hearRateUnitTextView.Typeface = _nunitoLightTypeface;

                labelTextView.Text = item.TrainingLabel;
                // Hours appear only when they are non-zero: 1:02:03 against 02:03.
                timeTextView.Text = item.Duration.Hours > 0 ? item.Duration.ToString(@"h\:mm\:ss") : item.Duration.ToString(@"mm\:ss");
                // A max speed below 1 counts as no data: speed and heart rate both show "-",
                // whatever showSpeeds is.
                if (item.SpeedMax < 1)
                {
                    kmhTextView.Text = "-";
                    bpmtextView.Text = "-";
                } 
                else 
                    if (!_showSpeeds)
                    {
                        kmhTextView.Text = "-";
                        // The "0" format rounds heart rate to a whole number, so 151.6 shows as
                        // 152.
                        bpmtextView.Text = item.HeartrateMax.ToString("0");
                    }
                    else
                    {
                        // RunningRegeneration items show speed but never heart rate; "f1" keeps
                        // one decimal, so 11.46 shows as 11.5.
                        if (item.TrainingItemType == ExerciseType.RunningRegeneration)
                        {
                            kmhTextView.Text = item.SpeedMax.ToString("f1");
                            bpmtextView.Text = "-";
                        }
                        else
                        {
                            kmhTextView.Text = item.SpeedMax.ToString("f1");
                            bpmtextView.Text = item.HeartrateMax.ToString("0");
                        }

                    }

                // The first row is black and every other row is grey (149, 152, 154). Both
                // branches set all five views, so a recycled row never keeps the other color.
                if (position == 0)
                {
                    timeTextView.SetTextColor(Color.Black);
                    kmhTextView.SetTextColor(Color.Black);
                    speedUnitTextView.SetTextColor(Color.Black);
                    bpmtextView.SetTextColor(Color.Black);
                    hearRateUnitTextView.SetTextColor(Color.Black);
                }
                else
                {
                    timeTextView.SetTextColor(Color.Rgb(149, 152, 154));
                    kmhTextView.SetTextColor(Color.Rgb(149, 152, 154));
                    speedUnitTextView.SetTextColor(Color.Rgb(149, 152, 154));
                    bpmtextView.SetTextColor(Color.Rgb(149, 152, 154));
                    hearRateUnitTextView.SetTextColor(Color.Rgb(149, 152, 154));
                }
            }
            else
            {
                // Recap rows set only the label, the duration and one type-specific value, and
                // apply no typefaces.
                view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.listviewitem_recapsession, null);

                TextView labelTextView = view.FindViewById<TextView>(Resource.Id.trainingLabel);
                TextView timeTextView = view.FindViewById<TextView>(Resource.Id.recapDurationValue);
                TextView specializedDataTextView = view.FindViewById<TextView>(Resource.Id.specializedDataTextView);
                
                labelTextView.Text = item.TrainingLabel;
                // Unlike training rows, this is always minutes and seconds without hours: 1 h 2
                // min 3 s shows as 02:03.
                timeTextView.Text = item.Duration.ToString(@"mm\:ss");

                // FullSpeed shows localized text, Warmup shows its max heart rate with "bpm", and
                // RunningRegeneration shows its max speed with "km/h"; any other type shows "-".
                if (item.TrainingItemType == ExerciseType.FullSpeed)
                {
                    specializedDataTextView.Text = _resourceManager.GetString("app-stress-fullSpeed", _cultureInfo);
                } 
                else if (item.TrainingItemType == ExerciseType.Warmup) 
                {
                    specializedDataTextView.Text = item.HeartrateMax.ToString("0") + "bpm";
                }
                else if (item.TrainingItemType == ExerciseType.RunningRegeneration && item.SpeedMax > 0.1)
                {
                    specializedDataTextView.Text = item.SpeedMax.ToString("f1") + "km/h";
                }
                else
                {
                    specializedDataTextView.Text = "-";
                }
            }

            return view;
        }
    }
}
