/*
 * Holds predicted race times over a date range for 5 km, 10 km, half marathon and marathon, each
 * with a beginner and an experienced value.
 */
using System;

namespace DrariZo.Models
{
    public class PerformancePredictionDTO
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Unlike PerformancePredictionWithGoalDTO, which holds one goal, this class carries every
        /// distance for both levels at once.
        /// </summary>
        public TimeSpan FiveKmBeginnerTime { get; set; }
        public TimeSpan FiveKmExperiencedTime { get; set; }

        public TimeSpan TenKmBeginnerTime { get; set; }
        public TimeSpan TenKmExperiencedTime { get; set; }

        public TimeSpan HalfMarathonBeginnerTime { get; set; }
        public TimeSpan HalfMarathonExperiencedTime { get; set; }

        public TimeSpan MarathonBeginnerTime { get; set; }
        public TimeSpan MarathonExperiencedTime { get; set; }

    }
}
