/*
 * Holds the fit points and share fit points listed for one activity type.
 */
using DrariZo.Models.Enums;
using SQLite;

namespace Lannetra.Droid.Models
{
    public class FitPointsDistributionModel
    {
        public ActivityType ActivityType { get; set; }

        public int FitPoints { get; set; }

        public int ShareFitPoints { get; set; }
    }
}
