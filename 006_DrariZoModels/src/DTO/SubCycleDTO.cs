/*
 * A sub-cycle labelled by a character string, holding its trainings and exercise properties, an
 * expiration date, a month number and a goal.
 */
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class SubCycleDTO : DTOBase
    {
        public string SubCycleCharacter { get; set; }
        /// <summary>
        /// Neither list is initialized, so both stay null until assigned.
        /// </summary>
        public List<TrainingDTO> Trainings { get; set; }
        public List<ExercisePropertiesDTO> ExercisesProperties { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int MonthNumber { get; set; }
        public CoachingPlanGoal CoachingPlanGoal { get; set; }

    }
}
