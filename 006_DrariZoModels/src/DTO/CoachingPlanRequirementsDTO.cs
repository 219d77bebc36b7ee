/*
 * Collects the inputs for creating a coaching plan: type, goal, level, end date, the user's past
 * volume and availability, test results and the user id.
 */
using DrariZo.Models.Enums;
using System;

namespace DrariZo.Models.DTO
{
    public class CoachingPlanRequirementsDTO
    {
        public CoachingPlanType CoachingPlanType { get; set; }
        public CoachingPlanGoal CoachingPlanGoal { get; set; }
        public CoachingPlanLevel CoachingPlanLevel { get; set; }
        public DateTime EndsOn { get; set; }
        /// <summary>
        /// NoTestGeneration is a plain bool, so it is false unless set.
        /// </summary>
        public bool NoTestGeneration { get; set; }
        public int UserPastTrainingVolume { get; set; }
        /// <summary>
        /// UserAvailability is an int array here, while CoachingPlanDTO keeps a field of the same
        /// name as a string.
        /// </summary>
        public int[] UserAvailability { get; set; }
        public double TestDistance { get; set; }
        public double TestMaximumHeartRate { get; set; }
        public double TestAverageHeartRate { get; set; }
        public string UserId { get; set; }
    }
}
