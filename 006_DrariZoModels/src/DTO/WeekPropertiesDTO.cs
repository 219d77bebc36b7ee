/*
 * Configures a plan week by its days per week, a weekly multiplier and per-day properties.
 */
using System.Collections.Generic;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class WeekPropertiesDTO
    {
        public int DaysInWeekNumber { get; set; }
        public double WeeklyMultiplier { get; set; }
        public List<DayPropertyDTO> DaysProperties { get; set; }
    }
}
