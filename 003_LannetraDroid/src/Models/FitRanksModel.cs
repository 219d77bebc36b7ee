/*
 * Local fit rank: number, label, minimum fit points as Fits, icon address and the version it came
 * with.
 */
namespace Lannetra.Droid.Models
{
    public class FitRanksModel
    {
        public int Rank { get; set; }

        public string RankLabel { get; set; }

        public int Fits { get; set; }

        public string FitRankIconUri { get; set; }

        public string Version { get; set; }
    }
}
