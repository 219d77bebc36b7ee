/*
 * Pairs a volume limit with the maximum number of days for the first cycle.
 */
namespace DrariZo.Models.DTO
{
    public class FirstCycleDaysPerWeekBoundaryDTO
    {
        public int VolumeLimit { get; set; }
        public int MaxDays { get; set; }
    }
}
