/*
 * Lists exercise kinds; members take implicit values from 0 up, so Resting is 0,
 * WeightLossRepetitions 13 and FullSpeed 19, and inserting a member anywhere but the end shifts
 * every later number.
 */
namespace DrariZo.Models.Enums
{
    public enum ExerciseType
    {
        Resting,
        /// <summary>
        /// Display names mix web_enums_ keys for the running members with literal labels (VMA2 and
        /// French walking or running text) for the weight-loss ones; Resting and the six members
        /// from Warmup on carry no EnumDisplayName.
        /// </summary>
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_regen")]
        RunningRegeneration,
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_end1")]
        RunningEndurance1,
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_end2")]
        RunningEndurance2,
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_end31")]
        RunningEndurance31,
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_end32")]
        RunningEndurance32,
        [EnumDisplayName(DisplayName = "web_enums_exerciseType_vma")]
        RunningVMATraining,
        [EnumDisplayName(DisplayName = "VMA2")]
        RunningVMA2Training,
        [EnumDisplayName(DisplayName = "Marche lente")]
        WeightLossSlowWalk,
        [EnumDisplayName(DisplayName = "Marche")]
        WeightLossWalk,
        [EnumDisplayName(DisplayName = "Marche rapide")]
        WeightLossFastWalk,
        [EnumDisplayName(DisplayName = "Course à pied")]
        WeightLossRun,
        [EnumDisplayName(DisplayName = "A fond")]
        WeightLossFullSpeedRun,
        [EnumDisplayName(DisplayName = "Fractionné")]
        WeightLossRepetitions,
        Warmup,
        KneeUps,
        Buttkick,
        Sprint,
        LongRest,
        FullSpeed
    }
}
