/*
 * One row of a business leaderboard with username, fits, steps, team, position and an int
 * current-user flag.
 */
namespace DrariZo.Models.DTO
{
    public class BusinessUserDTO
    {
        public string Username { get; set; }
        public int Fits { get; set; }
        public int Steps { get; set; }
        public string Team { get; set; }
        public int Position { get; set; }
        public int IsCurrentUser { get; set; }
    }
}
