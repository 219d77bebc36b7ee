/*
 * Carries one recorded activity with its summary figures, its raw location and heart-rate samples,
 * and its laps. TrainingId links it to a training and UserId links it to a user. The constructor
 * creates all three lists empty, so a freshly built instance can be filled with Add without null
 * checks. A caller or deserializer that assigns null to a list replaces that empty list.
 */
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    /// <summary>
    /// Id comes from DTOBase.
    /// </summary>
    public class ActivityDTO : DTOBase
    {
        public ActivityDTO()
        {
            LocationPoints = new List<LocationPointDTO>();
            HeartRates = new List<HeartRateDTO>();
            Laps = new List<LapDTO>();
        }

        public int TrainingId { get; set; }
        public ActivityType ActivityType { get; set; }

        public FieldType FieldType { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }

        public TimeSpan TotalDuration { get; set; }

        public double TotalDistance { get; set; }

        public double AverageSpeed { get; set; }

        public double AverageHeartRate { get; set; }

        public double MaxSpeed { get; set; }

        public double MaxHeartRate { get; set; }

        public List<LocationPointDTO> LocationPoints { get; set; }
        public List<HeartRateDTO> HeartRates { get; set; }

        public double KiloCalories { get; set; }
        /// <summary>
        /// Pace is stored as a TimeSpan beside AverageSpeed rather than computed from it here.
        /// </summary>
        public TimeSpan Pace { get; set; }

        public double ElevationGain { get; set; }

        public double ElevationLoss { get; set; }

        public Mood Mood { get; set; }

        public string ActivityPictureUri { get; set; }

        public List<LapDTO> Laps { get; set; }

        public string UserId { get; set; }
        /// <summary>
        /// IsSynced is a plain bool, so it starts false until a caller sets it.
        /// </summary>
        public bool IsSynced { get; set; }
        public string AppVersion { get; set; }
        public int Difficulty { get; set; }
        public string Label { get; set; }
        public int SessionFitPoints { get; set; }
        public TimeSpan RacePrediction { get; set; }
        public double RaceDistance { get; set; }
    }
}
