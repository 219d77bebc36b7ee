/*
 * Defines the step kinds of a test session and a type describing one step for display. Each step
 * has a label, title, heart-rate text, duration and kind.
 */
namespace DrariZo.Models.DTO
{
    public enum ExerciseTestType
    {
        Heating,
        Knees,
        Heels,
        Sprint,
        Rest,
        LongRest,
        Test,
        Regen
    }

    public class StressTestExerciseItemDTO
    { 

        /// <summary>
        /// The order of the parameters differs from the order of the properties: step comes before
        /// title here.
        /// </summary>
        public StressTestExerciseItemDTO(string step, string title, string heartrate, System.TimeSpan duration, ExerciseTestType type)
        {
            Step = step;
            Title = title;
            Heartrate = heartrate;
            Duration = duration;
            Type = type;
        }
        public string Title { get; set; }
        public ExerciseTestType Type{ get; set; }
        public string Step { get; set; }
        public System.TimeSpan Duration { get; set; }
        /// <summary>
        /// Heartrate is a string, so it holds text for display rather than a number.
        /// </summary>
        public string Heartrate { get; set; }
    }
}
