/*
 * Lists coaching plan goals, most tagged with a display key through EnumDisplayNameAttribute.
 */
namespace DrariZo.Models.Enums
{
    public enum CoachingPlanGoal
    {
        [EnumDisplayName(DisplayName = "stay_in_shape")]
        RunningImprovement,
        [EnumDisplayName(DisplayName = "five_ten_km")]
        RunningFiveTenKilometers,
        [EnumDisplayName(DisplayName = "half_marathon")]
        RunningHalfMarathon,
        [EnumDisplayName(DisplayName = "marathon")]
        RunningMarathon,
        [EnumDisplayName(DisplayName = "weight_loss")]
        WeightLoss,
        /// <summary>
        /// WeightLoss2 shares the display key of WeightLoss, so a lookup by display name cannot
        /// tell them apart.
        /// </summary>
        [EnumDisplayName(DisplayName = "weight_loss")]
        WeightLoss2,
        [EnumDisplayName(DisplayName = "walk_or_run")]
        Walking,
        /// <summary>
        /// StressTest, SpeedEndurance and _21_5 carry no display attribute.
        /// </summary>
        StressTest,
        SpeedEndurance,
        _21_5
    }
}
