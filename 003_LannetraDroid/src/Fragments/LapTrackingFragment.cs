/*
 * Shows the lap in progress during tracking: its time, its distance, the finished laps and a
 * button that asks the TrackingActivity for a new lap. The host pushes running totals through
 * UpdateTimer and UpdateDistance. Each subtracts the duration or distance of every lap in
 * _lapList, so the values shown belong to the current lap. UpdateLapList pulls the list from
 * RunningService and rebuilds the adapter, which OnResume rebinds if the view was not ready
 * earlier. SetLock and the caller's GetLock keep the lap button disabled while tracking is locked.
 * The update methods do nothing until OnCreateView has found their text views.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using LanneTra.BLL;
using LanneTra.Droid.Activities;
using Services;
using DrariZo.Models.DTO;
using LanneTra.Droid.Adapters;
using System.Collections.Generic;
using Android.Graphics;
using System.Linq;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace LanneTra.Droid.Fragments
{
    public class LapTrackingFragment : Fragment
    {
        /// <summary>
        /// Receives the NewLap request. It comes from the constructor or, failing that, from the
        /// hosting activity when that activity is a TrackingActivity.
        /// </summary>
        private TrackingActivity _caller;

        private View _view;
        private TextView _timerTextView;
        private TextView _distanceTextView;
        private Button _lapButton;
        private ListView _lapListView;

        private LapAdapter _lapListAdapter;
        private LapCalculation _lapCalculation;

        private ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        private List<LapDTO> _lapList;
        private int _pausesInThisLap;

        public LapTrackingFragment()
        {
            // empty for default constructor
            _lapList = new List<LapDTO>();
            // Without a caller, the view creation below takes the hosting activity; this form only
            // sets up empty state.
            _lapCalculation = new LapCalculation();
        }

        public LapTrackingFragment(TrackingActivity caller)
        {
            _caller = caller;
            _lapList = new List<LapDTO>();
            _lapCalculation = new LapCalculation();
        }

        /// <summary>
        /// This only replaces the list used for subtraction in UpdateTimer and UpdateDistance; the
        /// ListView keeps its adapter until UpdateLapList runs.
        /// </summary>
        public void SetLaps(List<LapDTO> lapList)
        {
            _lapList = lapList;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public void UpdateLapList()
        {
            // The service's list object is shared, not copied, so later changes to it show up in
            // the next timer and distance updates.
            _lapList = RunningService._lapList;
            _lapListAdapter = new LapAdapter(Activity, _lapList, true);

            // This may run before OnCreateView; the new adapter is then kept and bound in
            // OnResume.
            if (this._lapListView != null)
            {
                this._lapListView.Adapter = _lapListAdapter;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            if (_lapListAdapter != null)
            {
                this._lapListView.Adapter = _lapListAdapter;
            }
            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.LapTracking, container, false);
            _timerTextView = view.FindViewById<TextView>(Resource.Id.timer);
            _distanceTextView = view.FindViewById<TextView>(Resource.Id.TrackingDistance);
            _lapButton = view.FindViewById<Button>(Resource.Id.LapButton);
            _lapListView = view.FindViewById<ListView>(Resource.Id.LapTrackingFragmentList);

            _resourceManager = global::LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager manager = new CultureInfoManager();
            _cultureInfo = manager.DetermineCulture(_cultureInfo);

            TextView durationLabel = view.FindViewById<TextView>(Resource.Id.summaryDuration);
            durationLabel.Text = _resourceManager.GetString("app-summary-duration", _cultureInfo);

            _lapButton.Click += _lapButton_Click;
            // This covers the parameterless constructor, where no caller was passed in.
            if (_caller == null)
            {
                _caller = Activity as TrackingActivity;
            }
            // The button is enabled when no tracking activity was found, or when that activity
            // reports no lock.
            _lapButton.Enabled = _caller == null || !_caller.GetLock();

            Typeface tf_bold = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
            _timerTextView.Typeface = tf_bold;
            _distanceTextView.Typeface = tf_bold;
            _lapButton.Typeface = tf_bold;

            return view;
        }


        void _lapButton_Click(object sender, EventArgs e)
        {
            _caller.NewLap();
        }

        /// <summary>
        /// Finished laps are subtracted from the total. For example, 12:30 minus laps of 5:00 and
        /// 4:00 shows 03:30. Only the Minutes and Seconds parts are printed, so 1:05:07 shows as
        /// 05:07.
        /// </summary>
        public void UpdateTimer(TimeSpan value)
        {
            if (_timerTextView != null)
            {
                if (_lapList.Any())
                {
                    foreach (LapDTO item in _lapList)
                    {
                        value = value.Subtract(item.TotalDuration);
                    }
                }
                _timerTextView.Text = string.Format("{0}:{1}", value.Minutes.ToString("D2"), value.Seconds.ToString("D2"));
            }
        }

        /// <summary>
        /// For example, a total of 3.456 minus laps of 1.2 and 1.0 leaves 1.256, which "f2" prints
        /// as 1.26 using the current culture's decimal separator.
        /// </summary>
        public void UpdateDistance(double distance)
        {
            if (_distanceTextView != null)
            {
                if (_lapList.Any())
                {
                    foreach (LapDTO item in _lapList)
                    {
                        distance -= item.TotalDistance;
                    }
                }
                _distanceTextView.Text = distance.ToString("f2");
            }
        }

        /// <summary>
        /// Passing true disables the lap button. The call is ignored until OnCreateView has run.
        /// </summary>
        public void SetLock(bool value)
        {
            if (_lapButton != null)
            {
                _lapButton.Enabled = !value;
            }
        }
    }
}
