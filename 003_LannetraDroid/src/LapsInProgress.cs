/*
 * One stored lap with its times, totals, averages, maxima, pace and elevation, keyed by a
 * database-assigned Id. ActivityId is a plain int column, and LapsInProgressHelper never sets or
 * copies it.
 */
using SQLite;
using System;

namespace Lannetra.Droid
{
    public class LapsInProgress
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public TimeSpan TotalDuration { get; set; }

        public double TotalDistance { get; set; }

        public double AverageSpeed { get; set; }

        public double AverageHeartRate { get; set; }

        public double MaxSpeed { get; set; }

        public double MaxHeartRate { get; set; }

        public TimeSpan Pace { get; set; }

        public double ElevationGain { get; set; }

        public double ElevationLoss { get; set; }

        public int ActivityId { get; set; }
    }
}
