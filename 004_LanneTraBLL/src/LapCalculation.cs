/*
 * Computes per-lap summaries of a recorded activity: elevation gain and loss, pace, peak and mean
 * heart rate, and top speed. Each sample-based method keeps only points whose time lies strictly
 * between the lap's start and stop times, then reduces that subset, and returns 0 when nothing
 * falls in the window. The methods share no state and can be called in any order; each wraps its
 * work in a catch-all that turns any exception into 0 or a zero TimeSpan.
 */
using DrariZo.Models.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneTra.BLL
{
    public class LapCalculation
    {
        public LapCalculation() { }

        //Calculating elevation gain for a lap
        public double CalculateElevationGainForLap(List<LocationPointDTO> locationPoints, DateTime startTime, DateTime stopTime)
        {
            // A null point list throws in the loop below and ends in the catch, so callers get 0
            // rather than an error.
            try
            {
                var elevationGain = new List<double>();

                var altitudes = new List<double>();
                foreach (var point in locationPoints)
                {
                    // Both bounds are exclusive, so a point stamped exactly at the start or stop
                    // time is left out of this lap.
                    if (point.Time > startTime && point.Time < stopTime)
                    {
                        altitudes.Add(point.Altitude);
                    }
                }

                // Changes are measured from the lap's first altitude.
                double last = altitudes.FirstOrDefault();

                // With fewer than two altitudes the loop never runs and the gain is 0. Each
                // counted sample must also be higher than the one before it, so 100, 100.5, 100.4,
                // 100.8 adds 0.8, at the last step.
                for (int i = 1; i < altitudes.Count; i++)
                {
                    // A rise only counts once the altitude is at least 0.7 above the last counted
                    // altitude, which keeps small GPS jitter out. The whole rise since that
                    // altitude is added. For example, 100 to 100.5 to 101 counts 1.
                    if ((altitudes[i - 1] < altitudes[i]) && (altitudes[i] - last) >= 0.7)
                    {
                        elevationGain.Add(altitudes[i] - last);
                        last = altitudes[i];
                    }
                }
                return elevationGain.Sum();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        //Calculating elevation loss for a lap
        public double CalculateElevationLossForLap(List<LocationPointDTO> locationPoints, DateTime startTime, DateTime stopTime)
        {
            try
            {
                var elevationLoss = new List<double>();

                var altitudes = new List<double>();
                foreach (var point in locationPoints)
                {
                    if (point.Time > startTime && point.Time < stopTime)
                    {
                        altitudes.Add(point.Altitude);
                    }
                }

                // Changes are measured from the lap's first altitude.
                double last = altitudes.FirstOrDefault();

                // Example: 200, 199.5, 199.6, 199.2 adds 0.8 at the last step, since only there is
                // the sample lower than the previous one and 0.7 or more under 200.
                for (int i = 1; i < altitudes.Count; i++)
                {
                    // This mirrors the gain rule: a drop counts once the altitude is at least 0.7
                    // below the last counted point, and the whole drop since that point is added.
                    if ((altitudes[i - 1] > altitudes[i]) && (last - altitudes[i]) >= 0.7)
                    {
                        elevationLoss.Add(last - altitudes[i]);
                        last = altitudes[i];
                    }
                }
                // The sum is a positive total even though it measures descent.
                return elevationLoss.Sum();
            }
            catch (Exception)
            {
                return 0;
            }

        }

        //Calculating pace for a lap
        public TimeSpan CalculatePaceForLap(double distance, TimeSpan duration)
        {
            try
            {
                // Distances under 0.01, including zero and negatives, give a zero TimeSpan instead
                // of a huge or negative pace.
                if (distance < 0.01)
                {
                    return new TimeSpan();
                }
                else
                {
                    // Minutes per distance unit: 30 minutes over 5 gives 6, returned as 00:06:00.
                    var minPerKm = duration.TotalMinutes / distance;

                    if (double.IsInfinity(minPerKm) || double.IsNaN(minPerKm))
                    {
                        return new TimeSpan();
                    }
                    else
                    {
                        return TimeSpan.FromMinutes(minPerKm);
                    }
                }
            }
            catch (Exception)
            {
                // TimeSpan.FromMinutes throws when the value is too large for a TimeSpan, which
                // ends here as zero.
                return new TimeSpan();
            }

        }

        //Calculating max heartbeat for a lap
        public int CalculateMaxHeartrateForLap(List<HeartRateDTO> heartRates, DateTime startTime, DateTime stopTime)
        {
            try
            {
                var heartRateList = new List<int>();
                foreach (var heartRate in heartRates)
                {
                    // Same exclusive time window as the altitude methods, so samples at the exact
                    // boundaries are not counted.
                    if (heartRate.Time > startTime && heartRate.Time < stopTime)
                    {
                        heartRateList.Add(heartRate.HeartRate);
                    }
                }
                if (heartRateList.Any())
                {
                    return heartRateList.Max();
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }


        }

        //Calcualting max speed for a lap
        public double CalculateMaxSpeedForLap(List<LocationPointDTO> locationPoints, DateTime startTime, DateTime stopTime)
        {
            try
            {
                var speedsList = new List<double>();
                foreach (var point in locationPoints)
                {
                    if (point.Time > startTime && point.Time < stopTime)
                    {
                        speedsList.Add(point.Speed);
                    }
                }
                if (speedsList.Any())
                {
                    // The top speed is the single highest per-point speed, so one high sample sets
                    // the lap's value.
                    return speedsList.Max();
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }

        }

        //Calculating average heartbeat for a lap
        public int CalculateAverageHeartrateForLap(List<HeartRateDTO> heartRates, DateTime startTime, DateTime stopTime)
        {
            try
            {
                var heartRateList = new List<int>();
                foreach (var heartRate in heartRates)
                {
                    if (heartRate.Time > startTime && heartRate.Time < stopTime)
                    {
                        heartRateList.Add(heartRate.HeartRate);
                    }
                }

                if (heartRateList.Any())
                {
                    // Integer division truncates the mean, so 150 and 151 give 150.
                    return heartRateList.Sum() / heartRateList.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }


        }
    }
}
