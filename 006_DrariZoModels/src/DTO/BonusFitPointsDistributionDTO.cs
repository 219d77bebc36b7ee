/*
 * Pairs a bonus event with the number of fit points it awards.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class BonusFitPointsDistributionDTO  
    {
        public FitBonusEvent BonusEvent { get; set; }       
        public int FitPoints { get; set; }
    }
}
