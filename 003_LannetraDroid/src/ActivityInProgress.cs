/*
 * Holds one activity as a row marked with SQLite attributes: times, totals, averages, maxima,
 * mood, picture, sync state and exercise position. ActivityInProgressHelper copies most of these
 * to and from ActivityDTO. It never copies LocalId, PauseInCurrentLap, Week, DayOfWeek, Exercise
 * or ExerciseDuration.
 */
using SQLite;
using System;

namespace Lannetra.Droid
{
    public class ActivityInProgress
    {
        /// <summary>
        /// Key assigned by the database. Neither converter reads or writes it, so it never reaches
        /// an ActivityDTO.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int LocalId { get; set; }

        public int TrainingId { get; set; }

        public DrariZo.Models.Enums.ActivityType ActivityType { get; set; }

        public DrariZo.Models.Enums.FieldType FieldType { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public TimeSpan TotalDuration { get; set; }

        public double TotalDistance { get; set; }

        public double AverageSpeed { get; set; }

        public double AverageHeartRate { get; set; }

        public double MaxSpeed { get; set; }

        public double MaxHeartRate { get; set; }

        public double KiloCalories { get; set; }

        public TimeSpan Pace { get; set; }

        public double ElevationGain { get; set; }

        public double ElevationLoss { get; set; }

        public DrariZo.Models.Enums.Mood Mood { get; set; }

        public string ActivityPictureUri { get; set; }

        public string UserId { get; set; }

        public bool IsSynced { get; set; }

        public string AppVersion { get; set; }

        public int Difficulty { get; set; }

        public int PauseInCurrentLap { get; set; }

        public int Week { get; set; }

        public int DayOfWeek { get; set; }

        public int Exercise { get; set; }

        public TimeSpan ExerciseDuration { get; set; }
    }
}
