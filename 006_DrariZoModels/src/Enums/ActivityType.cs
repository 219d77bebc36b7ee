/*
 * Lists activity kinds, grouped by sport with training and test variants, then beginner tests,
 * races, elliptical, indoor kinds and others.
 */
namespace DrariZo.Models.Enums
{
    /// <summary>
    /// Members take implicit values from zero in declaration order. Inserting one in the middle
    /// shifts every later value, so numbers already stored as ints would then map to different
    /// members.
    /// </summary>
    public enum ActivityType
    {
        Running,
        RunningTraining,
        RunningTrainingFirstTest,
        RunningTrainingTest,

        Cycling,
        CyclingTraining,
        CyclingTrainingFirstTest,
        CyclingTrainingTest,

        Walking,
        WalkingTraining,
        WalkingTrainingFirstTest,
        WalkingTrainingTest,

        BeginnerTrainingFirstTest,
        BeginnerTrainingSecondTest,

        RunningRace,

        Elliptical,
        EllipticalTraining,

        Treadmill,
        IndoorCycling,

        TrainingSpeed,
        SessionPro,
        SeriesRunPro,
        Strengthening,
        Other

    }
}
