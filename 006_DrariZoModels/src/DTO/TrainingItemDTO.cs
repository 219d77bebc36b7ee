/*
 * Describes one training step for display: label, duration, speed and heart-rate limits, exercise
 * type, repetitions, a set of flags and a status. The first constructor leaves everything at
 * defaults. The second sets all fields except Status, with optional flags. The third adds a status
 * on top of the second.
 */
using DrariZo.Models.Enums;
using System;

namespace DrariZo.Models.DTO
{
    public class TrainingItemDTO
    {
        public TrainingItemDTO()
        { }

        /// <summary>
        /// Every flag is optional and false when omitted, and Status keeps its enum default.
        /// </summary>
        public TrainingItemDTO(string exerciseLabel, System.TimeSpan duration, double speedMax, double heartrateMax,  ExerciseType type, int repetitions, bool isFractionned = false, bool isVMA = false, bool isActif = false, bool isTestVMA = false, bool isRegen = false)
        {
            // The exerciseLabel parameter fills TrainingLabel, and further down type fills
            // TrainingItemType.
            TrainingLabel = exerciseLabel;
            Duration = duration;
            SpeedMax = speedMax;
            HeartrateMax = heartrateMax;
            IsFractionned = isFractionned;
            IsVMA = isVMA;
            IsActif = isActif;
            IsTestVMA = isTestVMA;
            IsRegen = isRegen;
            TrainingItemType = type;
            Repetitions = repetitions;
        }

        /// <summary>
        /// Chains to the full constructor with zero repetitions and every flag false, then sets
        /// Status. An item built this way therefore always has Repetitions of 0.
        /// </summary>
        public TrainingItemDTO(string exerciseLabel, System.TimeSpan duration, double speedMax, double heartrateMax, ExerciseType type, SimpleStatus status)
            : this(exerciseLabel, duration, speedMax, heartrateMax, type, 0)
        {
            Status = status;
        }
        public string TrainingLabel { get; set; }
        public TimeSpan Duration { get; set; }
        public double SpeedMax { get; set; }

        public double HeartrateMax { get; set; }
        public ExerciseType TrainingItemType { get; set; }

        public int Repetitions { get; set; }

        public bool IsFractionned { get; set; }

        public bool IsVMA { get; set; }

        public bool IsActif { get; set; }

        public bool IsTestVMA { get; set; }

        public bool IsRegen { get; set; }

        public SimpleStatus Status { get; set; }
    }
}
