/*
 * Splits a recorded session into consecutive laps and lists them. The fragment receives location
 * points and heart-rate samples through its constructor, and OnCreateView builds a LapAdapter from
 * the result of AutoSplitSessionByKm. That method walks neighbouring point pairs, summing
 * distance, elapsed time and an integer running heart-rate average. When the summed distance
 * reaches 1.0 it emits a lap and resets the sums. Distance left over after the last pair becomes a
 * shorter final lap.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LanneTra.Droid.Adapters;
using DrariZo.Models.DTO;
using Android.Support.V4.App;
using System.Resources;
using System.Threading;
using System.Globalization;
using LanneTra.BLL.Calculation;
using System.Linq;

namespace LanneTra.Droid
{
    public class LapPerKmSummaryFragment : Android.Support.V4.App.Fragment
    {
        ListView _lapListView;
        LapAdapter _lapListAdapter;
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        /// <summary>
        /// Both lists are set only by the two-argument constructor. Heart-rate samples are read by
        /// the same index as the first point of each pair, not matched by time.
        /// </summary>
        List<LocationPointDTO> _locationPoints;
        List<HeartRateDTO> _heartrates;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Leaves both lists null, in which case AutoSplitSessionByKm returns an empty list and no
        /// laps are shown.
        /// </summary>
        public LapPerKmSummaryFragment()
        {
        }

        public LapPerKmSummaryFragment(List<LocationPointDTO> locations, List<HeartRateDTO> heartRates)
        {
            _locationPoints = locations;
            _heartrates = heartRates;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.LapPerKmSummaryFragmentLayout, container, false);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();

            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            _lapListView = view.FindViewById<ListView>(Resource.Id.lapListView);

            // Laps are computed synchronously each time the view is created.
            _lapListAdapter = new LapAdapter(Activity, AutoSplitSessionByKm(), false);
            _lapListView.Adapter = _lapListAdapter;

            view.FindViewById<TextView>(Resource.Id.panelTitle2TextView).Text = _resourceManager.GetString("app-summary-duration", _cultureInfo);
            return view;
        }

        /// <summary>
        /// Returns one LapDTO for each stretch whose distance reaches 1.0, plus a partial lap if
        /// distance remains. Example: segments 0.4, 0.4, 0.3 and 0.2 give a lap of 1.1 after the
        /// third pair, and a final lap of 0.2. The overshoot stays in the closed lap and is not
        /// carried over. Fewer than two points yield an empty list.
        /// </summary>
        private List<LapDTO> AutoSplitSessionByKm()
        {
            List<LapDTO> laps = new List<LapDTO>();
            double totalDistance = 0;
            TimeSpan totalDuration = new TimeSpan();
            int averageHeartRate = 0;
            int heartRateCount = 0;
            int totalHeartRate = 0;


            if (_locationPoints != null && _locationPoints.Any())
            {
                for (int i = 0; i < _locationPoints.Count - 1; i++)
                {
                    // A LatitudeKalman of exactly 0.0 on either point makes this segment use the
                    // raw coordinates of both points.
                    if (_locationPoints[i].LatitudeKalman == 0.0 || _locationPoints[i + 1].LatitudeKalman == 0.0)
                    {
                        totalDistance += DistanceCalculation.Distance(_locationPoints[i].Latitude, _locationPoints[i].Longitude, _locationPoints[i + 1].Latitude, _locationPoints[i + 1].Longitude, 'K');
                    }
                    else
                    {
                        totalDistance += DistanceCalculation.Distance(_locationPoints[i].LatitudeKalman, _locationPoints[i].LongitudeKalman, _locationPoints[i + 1].LatitudeKalman, _locationPoints[i + 1].LongitudeKalman, 'K');
                    }

                    // Duration is the sum of timestamp gaps between consecutive points, so a pause
                    // between two points counts toward the lap.
                    totalDuration = totalDuration + _locationPoints[i + 1].Time.Subtract(_locationPoints[i].Time);

                    // Samples beyond the point count are left out. The average uses integer
                    // division, e.g. 150 and 151 give 301 / 2 = 150.
                    if (_heartrates != null && _heartrates.Any() && i < _heartrates.Count())
                    {
                        heartRateCount += 1;
                        totalHeartRate += _heartrates[i].HeartRate;
                        averageHeartRate = totalHeartRate / heartRateCount;
                    }
                    if (totalDistance >= 1.0)
                    {
                        LapDTO nextSplit = new LapDTO();
                        nextSplit.TotalDistance = totalDistance;
                        nextSplit.TotalDuration = totalDuration;
                        nextSplit.AverageHeartRate = averageHeartRate;

                        // Speed is set only when distance exceeds 0.01 and duration exceeds 2
                        // seconds; otherwise it keeps the LapDTO default. Example: 1.1 over 6
                        // minutes gives 1.1 / 0.1 = 11 per hour.
                        if (nextSplit.TotalDistance > 0.01 && nextSplit.TotalDuration > new TimeSpan(0, 0, 2))
                            nextSplit.AverageSpeed = nextSplit.TotalDistance / nextSplit.TotalDuration.TotalHours;

                        laps.Add(nextSplit);

                        averageHeartRate = 0;
                        heartRateCount = 0;
                        totalHeartRate = 0;
                        totalDistance = 0.0;
                        totalDuration = TimeSpan.FromSeconds(0);
                    }

                    // On the last pair, any leftover distance becomes a final lap. If a lap was
                    // just closed on this pair, the distance was reset to 0 and no extra lap is
                    // added.
                    if (i == _locationPoints.Count - 2 && totalDistance > 0)
                    {
                        LapDTO lastSplit = new LapDTO();
                        lastSplit.TotalDistance = totalDistance;
                        lastSplit.TotalDuration = totalDuration;
                        lastSplit.AverageHeartRate = averageHeartRate;

                        if (lastSplit.TotalDistance > 0.01 && lastSplit.TotalDuration > new TimeSpan(0, 0, 2))
                            lastSplit.AverageSpeed = lastSplit.TotalDistance / lastSplit.TotalDuration.TotalHours;

                        laps.Add(lastSplit);
                    }
                }
            }

            return laps;
        }
    }
}
