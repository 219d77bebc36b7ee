/*
 * Builds the local rank model from a rank DTO, casting FitRank to int and stamping the given
 * version, which SyncFits passes as the remote version.
 */
using Lannetra.Droid.Models;
using DrariZo.Models.DTO;
using System;

namespace Lannetra.Droid
{
    public static class FitRanksHelper
    {
        public static FitRanksModel ConvertIntoModel(FitRankDTO rank, string version)
        {
            return new FitRanksModel
            {
                Rank = (int)rank.FitRank,
                Fits = rank.MinimumFitPoints,
                FitRankIconUri = rank.FitRankIconUri,
                RankLabel = rank.FitRankLabel,
                Version = version
            };
        }


    }
}
