/*
 * Copies the activity type, fit points and share fit points of a distribution DTO into the local
 * model that SyncFits stores. A null argument throws.
 */
using Lannetra.Droid.Models;
using DrariZo.Models.DTO;

namespace Lannetra.Droid
{
    public static class FitPointsDistributionHelper
    {
        public static FitPointsDistributionModel ConvertIntoModel(FitPointsDistributionDTO distribution)
        {
            return new FitPointsDistributionModel
            {
                ActivityType = distribution.ActivityType,
                FitPoints = distribution.FitPoints,
                ShareFitPoints = distribution.ShareFitPoints
            };
        }
    }
}
