/*
 * Inputs for a performance prediction: a VMA value, the user's level and the goal.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class PerformancePredictionRequirementsDTO
    {
        public double VMA { get; set; }
        public CoachingPlanLevel UserLevel { get; set; }
        public CoachingPlanGoal Goal { get; set; }
    }
}
