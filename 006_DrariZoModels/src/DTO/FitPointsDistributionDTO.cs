/*
 * Gives the fit points an activity type earns, plus a separate amount for sharing it.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class FitPointsDistributionDTO  
    {
        public ActivityType ActivityType { get; set; }
        public int FitPoints { get; set; }
        public int ShareFitPoints { get; set; }
    }
}
