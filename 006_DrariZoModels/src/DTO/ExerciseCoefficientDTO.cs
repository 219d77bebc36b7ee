/*
 * Assigns a coefficient to an exercise, identified by its number and exercise type.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class ExerciseCoefficientDTO
    {
        public int ExerciseNumber { get; set; }
        public ExerciseType ExerciseType { get; set; }
        public double Coeffiecient { get; set; }   
    }
}
