/*
 * One scheduled training in a plan: its week and day numbers, duration, exercises and done flag.
 * It also links to the recorded activity through Activity and ActivityId.
 */
using System;
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class TrainingDTO : DTOBase
    {
        public bool IsDone { get; set; }

        public int TrainingWeekNumber { get; set; }
        public int TrainingDayOfWeekNumber { get; set; }
        public TimeSpan TrainingDuration { get; set; }
        public List<ExerciseDTO> Exercises { get; set; }
        public ActivityDTO Activity { get; set; }
        public int ActivityId { get; set; }
    }
}
