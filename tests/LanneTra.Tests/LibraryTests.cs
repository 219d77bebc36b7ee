/*
 * Unit tests of the shared library, with no phone or server. They cover the distance formula in
 * three units, the calorie estimate's speed table and the lap figures for elevation, speed, pace
 * and heart rate over timed samples. They also cover an activity's JSON round trip and the string
 * resources. Points and Beats place their samples around the fixed T0, so lap bounds can fall
 * exactly on a sample. The class is in no collection, so xUnit may run it in parallel with other
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.BLL;
using LanneTra.BLL.Calculation;
using LanneTra.BLL.Json;
using Xunit;

namespace LanneTra.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// A fixed start time, so lap windows and serialized times are the same on every run.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2024, 5, 1, 10, 0, 0);

        // One degree along a meridian: 60 * 1.1515 = 69.09 miles, * 1.609344 km, * 0.8684 nmi.
        [Theory]
        [InlineData('K', 111.18957696)]
        [InlineData('N', 59.997756)]
        [InlineData('M', 69.09)]
        public void DistanceOfOneDegreeOfLatitude(char unit, double expected)
        {
            // The last argument compares to six decimal places.
            Assert.Equal(expected, DistanceCalculation.Distance(0, 0, 1, 0, unit), 6);
        }

        // Rounding puts the cosine of two identical points just past 1 at this latitude.
        [Fact]
        public void TheSamePointIsNoDistanceAway()
        {
            // The expected 0 means the cosine's overshoot past 1 must not turn into a non-number.
            Assert.Equal(0, DistanceCalculation.Distance(53.72241662717914, 4.35, 53.72241662717914, 4.35, 'K'));
        }

        // 70 kg over 10 km: weight * distance * factor of the table row just below the speed.
        [Theory]
        [InlineData(ActivityType.Running, 5, 1106)]            // at or below 6.3: 1.58
        [InlineData(ActivityType.Running, 30, 742)]            // above 24: 1.06
        [InlineData(ActivityType.Running, 10, 723.8)]          // 9.9 row: 1.034
        [InlineData(ActivityType.Running, 7.5, 1106)]          // equal to a key: row below (6.3)
        [InlineData(ActivityType.Treadmill, 10, 241.266667)]   // a third
        [InlineData(ActivityType.IndoorCycling, 10, 482.533333)] // two thirds
        public void CaloriesFollowSpeedTableAndActivityType(ActivityType type, double speed, double expected)
        {
            var activity = new ActivityDTO { ActivityType = type, AverageSpeed = speed, TotalDistance = 10 };
            Assert.Equal(expected, new CaloriesRunCalculation().CalculateCalories(activity, 70), 5);
        }

        static List<LocationPointDTO> Points(params double[] altitudes)
        {
            // The first point sits exactly on the start time and is left out of every lap value.
            var points = new List<LocationPointDTO> { new LocationPointDTO { Time = T0, Altitude = 50, Speed = 30 } };
            // Each further point is one second later, with speeds 10, 11, 12 and so on, so a
            // window of T0 to T0 + 10 seconds holds all of them.
            for (int i = 0; i < altitudes.Length; i++)
                points.Add(new LocationPointDTO { Time = T0.AddSeconds(i + 1), Altitude = altitudes[i], Speed = 10 + i });
            return points;
        }

        [Fact]
        public void ElevationGainCountsOnlyRisesOfAtLeast07()
        {
            // 100 -> 100.5 is only 0.5 above the lap's first altitude; 101 is 1 above it and counts 1.
            Assert.Equal(1, new LapCalculation().CalculateElevationGainForLap(Points(100, 100.5, 101, 99, 100), T0, T0.AddSeconds(10)), 6);
        }

        [Fact]
        public void ElevationLossCountsOnlyDropsOfAtLeast07()
        {
            // 101 -> 100.5 is too small; 100 is 1 below 101 and counts 1; 99.2 is 0.8 below 100: 0.8.
            Assert.Equal(1.8, new LapCalculation().CalculateElevationLossForLap(Points(101, 100.5, 100, 99.2), T0, T0.AddSeconds(10)), 6);
        }

        /// <summary>
        /// Points(1, 2, 3) gives a speed of 30 at T0 and then 10, 11 and 12. The 30 on the start
        /// time is left out, so the highest is 12.
        /// </summary>
        [Fact]
        public void MaxSpeedIgnoresPointsOutsideTheLap()
        {
            Assert.Equal(12, new LapCalculation().CalculateMaxSpeedForLap(Points(1, 2, 3), T0, T0.AddSeconds(10)));
        }

        [Theory]
        [InlineData(5, 25, 5)]
        [InlineData(0.005, 25, 0)]
        public void PaceIsMinutesPerKmAndZeroBelow10Metres(double km, int minutes, int expectedMinutes)
        {
            // 5 km in 25 minutes is 5 minutes per km. 0.005 km is 5 metres, under the 10-metre
            // floor, so it gives zero.
            Assert.Equal(TimeSpan.FromMinutes(expectedMinutes), new LapCalculation().CalculatePaceForLap(km, TimeSpan.FromMinutes(minutes)));
        }

        /// <summary>
        /// A 200 sits on T0 and a 190 on T0 + 4 seconds, which are the bounds used below. A maximum
        /// of 141 therefore shows that both ends are excluded.
        /// </summary>
        static readonly List<HeartRateDTO> Beats = new List<HeartRateDTO>
        {
            new HeartRateDTO { Time = T0, HeartRate = 200 },
            new HeartRateDTO { Time = T0.AddSeconds(1), HeartRate = 140 },
            new HeartRateDTO { Time = T0.AddSeconds(2), HeartRate = 141 },
            new HeartRateDTO { Time = T0.AddSeconds(3), HeartRate = 141 },
            new HeartRateDTO { Time = T0.AddSeconds(4), HeartRate = 190 },
        };

        [Fact]
        public void MaxHeartrateExcludesSamplesOnTheLapBounds()
        {
            Assert.Equal(141, new LapCalculation().CalculateMaxHeartrateForLap(Beats, T0, T0.AddSeconds(4)));
        }

        [Fact]
        public void AverageHeartrateIsTruncated()
        {
            // (140 + 141 + 141) / 3 = 140.67, truncated to 140.
            Assert.Equal(140, new LapCalculation().CalculateAverageHeartrateForLap(Beats, T0, T0.AddSeconds(4)));
        }

        [Fact]
        public void ActivityJsonRoundTrip()
        {
            // Covers a TimeSpan, a label and a nested heart-rate list, which must all survive the
            // round trip.
            var activity = new ActivityDTO
            {
                Id = 7, ActivityType = ActivityType.Treadmill, StartTime = T0, TotalDistance = 5.25,
                TotalDuration = new TimeSpan(0, 30, 15), Label = "Tempo",
                HeartRates = { new HeartRateDTO { Time = T0.AddSeconds(1), HeartRate = 150 } },
            };
            string json = JsonManager.ObjectToStringJson(activity);
            var back = JsonManager.ActivityStringJsonToActivityObject(json);

            // The JSON writes TotalDuration as an hh:mm:ss string, not as ticks or seconds.
            Assert.Contains("\"TotalDuration\":\"00:30:15\"", json);
            Assert.Equal((7, ActivityType.Treadmill, T0, 5.25, new TimeSpan(0, 30, 15), "Tempo"),
                (back.Id, back.ActivityType, back.StartTime, back.TotalDistance, back.TotalDuration, back.Label));
            Assert.Equal(150, Assert.Single(back.HeartRates).HeartRate);
        }

        // The cultures CultureInfoManager picks; without satellite resources each falls back to the neutral text.
        [Theory]
        [InlineData("en-US")]
        [InlineData("fr-FR")]
        [InlineData("nl-BE")]
        public void ResourceManagerGivesTheTextOfAnAppKey(string culture)
        {
            Assert.Equal("Continue with e-mail", LanneTra.Resources.Strings.Resources.ResourceManager.GetString("app-authenticate-connect", new CultureInfo(culture)));
        }
    }
}
