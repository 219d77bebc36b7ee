/*
 * One row of the community leaderboard with user id, username, fit points, rank, position and an
 * int current-user flag.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class CommunityUserDTO
    {
        public string Id { get; set; }
        public string Username { get; set; }
        public int Fits { get; set; }
        public FitRank FitRank { get; set; }
        public int Position { get; set; }
        public int IsCurrentUser { get; set; }
    }
}
