/*
 * Holds a summary of one recorded activity for a history list: its kind, start and stop times,
 * total duration and distance, and a flag marking unsynced training.
 */
using System;
using DrariZo.Models.Enums;

namespace DrariZo.Models
{
    public class ActivityHistoryViewModel
    {
        public ActivityHistoryViewModel()
        {
            // A new entry counts as synced unless a caller sets this flag to true.
            IsUnsyncTraining = false;
        }

        public ActivityType ActivityType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
        public TimeSpan TotalDuration { get; set; }
        public double TotalDistance { get; set; }
        public bool IsUnsyncTraining { get; set; }
    }
}
