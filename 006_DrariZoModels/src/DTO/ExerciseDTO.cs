/*
 * One exercise within a training: its type, duration, repetitions, sets and speed. Unlike
 * ExercisePropertiesDTO it has no Id.
 */
using DrariZo.Models.Enums;
using System;

namespace DrariZo.Models.DTO
{
    public class ExerciseDTO 
    {
        public ExerciseType ExerciseType { get; set; }
        public TimeSpan Duration { get; set; }
        public int Repetitions { get; set; }
        public int Sets { get; set; }
        public double Speed { get; set; }
    }
}
