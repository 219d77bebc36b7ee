/*
 * Summarizes one lap of an activity with the timing, distance, speed, heart-rate, pace and
 * elevation figures that ActivityDTO also has. ActivityId links the lap back to its activity, and
 * Id comes from DTOBase.
 */
using System;

namespace DrariZo.Models.DTO
{
    public class LapDTO : DTOBase
    {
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
        /// The ActivityId field links the lap to its activity by number only, with no ActivityDTO
        /// reference.
        /// </summary>
        public int ActivityId { get; set; }
    }
}
