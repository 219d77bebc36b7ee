/*
 * Bonus event kinds numbered implicitly from AllWeekSessionDone (0) to EllipticalMinute (8), with
 * no display names.
 */
namespace DrariZo.Models.Enums
{
    public enum FitBonusEvent
    {
        AllWeekSessionDone,
        BetterMAS,
        KCAL,
        Step,
        RunningMinute,
        WalkingMinute,
        Cycling3Km,
        Steps10K,
        EllipticalMinute
    }
}
