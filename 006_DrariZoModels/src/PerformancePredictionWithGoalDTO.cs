/*
 * Holds a prediction for a single goal over a date range: the time at the beginning and the goal
 * time.
 */
using System;
using DrariZo.Models.Enums;

namespace DrariZo.Models
{
    public class PerformancePredictionWithGoalDTO
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public CoachingPlanGoal Goal { get; set; }
        public TimeSpan BeginningTime { get; set; }
        public TimeSpan GoalTime { get; set; }
    }
}
