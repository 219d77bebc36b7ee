/*
 * Configures a test week by its number of days and per-day properties, without the weekly
 * multiplier that WeekPropertiesDTO has.
 */
using System.Collections.Generic;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class TestWeekPropertiesDTO
    {
        public int DaysInWeekNumber { get; set; }
        public List<DayPropertyDTO> DaysProperties { get; set; }
    }
}
