/*
 * Holds one recorded activity as a SQLite row. LocalId is the table key that SQLite numbers
 * itself, while Id is a separate plain integer. Per-activity totals, averages and maxima sit
 * beside the sync flag and user fields. Location points and heart rates are stored as single
 * strings rather than as collections, so each fits in one column.
 */
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System;
using SQLite;

namespace LanneTra.Droid.Models
{
    public class ActivityModel
    {
        /// <summary>
        /// Assigned by SQLite on insert, so a new unsaved instance keeps 0 here until it is
        /// inserted.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int LocalId { get; set; }
        public int Id { get; set; }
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
        /// <summary>
        /// Held as one string column; the shape of its content is set by whoever writes it.
        /// </summary>
        public string LocationPoints { get; set; }
        public string HeartRates { get; set; }
        public double KiloCalories {get;set;}
        public TimeSpan Pace { get; set; }
        public double ElevationGain { get; set; }
        public double ElevationLoss { get; set; }
        public Mood Mood { get; set; }
        public string ActivityPictureUri { get; set; }
        public string UserId { get; set; }
        public bool IsSynced { get; set; }
        public string AppVersion { get; set; }
        public string Label { get;set; }
        public int SessionFitPoints { get; set; }
        public TimeSpan RacePrediction { get; set; }
        public double RaceDistance { get; set; }
       



    }
}
