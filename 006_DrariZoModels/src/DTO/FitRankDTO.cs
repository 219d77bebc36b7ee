/*
 * Describes a fit rank: its enum value, label, icon uri and the minimum fit points it requires.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class FitRankDTO
    {
        public FitRank FitRank { get; set; }
        public string FitRankLabel { get; set; }
        public int MinimumFitPoints { get; set; }
        public string FitRankIconUri { get; set; }
    }
}
