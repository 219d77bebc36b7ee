/*
 * Stores a speed and heart rate for an exercise type, with Id from DTOBase.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class ExercisePropertiesDTO : DTOBase
    {
        public ExerciseType ExerciseType { get; set; }
        public double Speed { get; set; }
        public double HeartRate { get; set; }
    }
}
