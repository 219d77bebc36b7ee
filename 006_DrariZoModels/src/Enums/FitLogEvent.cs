/*
 * Log event kinds; Unknown is 0, so an unset field reads as Unknown.
 */
namespace DrariZo.Models.Enums
{
    public enum FitLogEvent
    {
        Unknown,
        Session,
        Steps,
        Share,
        PreviousFits
    }
}
