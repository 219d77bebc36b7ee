/*
 * Describes a user's coaching plan: its type and goal, the date range it covers, whether it is
 * active, inputs about the user, and its cycles.
 */
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class CoachingPlanDTO : DTOBase
    {
        public CoachingPlanType CoachingPlanType { get; set; }
        public CoachingPlanGoal CoachingPlanGoal { get; set; }
        public DateTime BeginsOn { get; set; }
        public DateTime EndsOn { get; set; }
        public bool IsActive { get; set; }
        public int UserPastTrainingVolume { get; set; }
        public string UserAvailability { get; set; }

        public string UserId { get; set; }
        /// <summary>
        /// Cycles has no initializer, so it stays null until assigned.
        /// </summary>
        public ICollection<CycleDTO> Cycles { get; set; }
    }
}
