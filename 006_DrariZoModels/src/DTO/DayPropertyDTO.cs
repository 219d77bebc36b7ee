/*
 * Configures one day of a plan, keyed by cycle number, odd or even week and day number, with the
 * exercises and coefficients it uses.
 */
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class DayPropertyDTO
    {
        public int CycleNumber { get; set; }
        public bool IsOddWeek { get; set; }
        public int DayInWeekNumber { get; set; }
         
        public List<ExerciseCoefficientDTO> ExercisesAndCoefficients { get; set; }
        
    }
}
