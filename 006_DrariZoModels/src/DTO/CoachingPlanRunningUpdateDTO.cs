/*
 * Carries measured average heart rates and speeds for each running exercise kind, plus a flag for
 * whether heart rates should be used. The endurance and regeneration kinds have an average heart
 * rate and speed each. The VMATraining kind also has a max heart rate. Heart rates are ints while
 * speeds are doubles.
 */
namespace DrariZo.Models.DTO
{
    public class CoachingPlanRunningUpdateDTO
    {
        public bool ShouldUseHeartRates { get; set; }
        public int     RunningEndurance1AverageHeartRate { get; set; }
        public double RunningEndurance1AverageSpeed { get; set; }

        public int RunningEndurance2AverageHeartRate { get; set; }
        public double RunningEndurance2AverageSpeed { get; set; }

        public int RunningEndurance32AverageHeartRate { get; set; }
        public double RunningEndurance32AverageSpeed { get; set; }

        public int RunningVMATrainingAverageHeartRate { get; set; }
        public int RunningVMATrainingMaxHeartRate { get; set; }
        public double RunningVMATrainingAverageSpeed { get; set; }

        public int RunningRegenerationAverageHeartRate { get; set; }
        public double RunningRegenerationAverageSpeed { get; set; }
    }
}
