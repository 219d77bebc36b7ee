/*
 * Holds one lap as a SQLite row with the same duration, speed, heart-rate and elevation fields as
 * an activity. Its own key, LocalId, is numbered by SQLite, and ActivityId and LocalActivityId are
 * plain integers with no foreign-key attribute.
 */
using SQLite;
using System;

namespace LanneTra.Droid.Models
{
    public class LapModel
    {
        [PrimaryKey, AutoIncrement]
        public int LocalId { get; set; }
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
        /// <summary>
        /// Neither link column is enforced by SQLite, so the code that saves laps must keep them
        /// consistent.
        /// </summary>
        public int ActivityId { get; set; }
        public int LocalActivityId { get; set; }
    }
}
