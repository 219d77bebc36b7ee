/*
 * Describes one day of a training schedule for display. It holds a day label, the duration, the
 * number of exercises, whether the day is done and whether it can be selected.
 */
using System;

namespace DrariZo.Models.DTO
{
    public class DayItemDTO
    {
        /// <summary>
        /// Leaves every property at its default, so IsSelectable is false here.
        /// </summary>
        public DayItemDTO()
        {
           
        }

        /// <summary>
        /// IsSelectable defaults to true in this constructor, unlike the parameterless one.
        /// </summary>
        public DayItemDTO(string day, System.TimeSpan duration, int numberOfExercises, bool isDone, bool isSelectable = true)
        {
            Day = day;
            Duration = duration;
            NumberOfExercises = numberOfExercises;
            IsDone = isDone;
            IsSelectable = isSelectable;
        }

        public string Day { get; set; }
        public TimeSpan Duration { get; set; }
        public int NumberOfExercises { get; set; }
        public bool IsDone { get; set; }
        public bool IsSelectable { get; set; }
    }
}
