/*
 * Holds the configuration for one combination of plan type, goal and level. It gives the
 * past-volume range the configuration accepts, day boundaries, a cap on the beginning training's
 * duration, and tables for regular weeks, test weeks and first-cycle days per week. None of the
 * lists or the array is initialized, so each stays null until assigned.
 */
using System;
using System.Collections.Generic;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class CoachingPlanPropertiesDTO
    {
        public CoachingPlanType CoachingPlanType { get; set; }
        public CoachingPlanGoal CoachingPlanGoal { get; set; }
        public CoachingPlanLevel CoachingPlanLevel { get; set; }
        public int MinimumPastVolume { get; set; }
        public int MaximumPastVolume { get; set; }
        public int[] DayBoundaries { get; set; }
        public TimeSpan MaximumBeginningTrainingDuration { get; set; }
        public List<WeekPropertiesDTO> WeeksProperties { get; set; }
        public List<TestWeekPropertiesDTO> TestWeeksProperties { get; set; }
        public List<FirstCycleDaysPerWeekBoundaryDTO> FirstCycleDaysPerWeekBoundaries { get; set; }
    }
}
