/*
 * Ranks valued 0 for Beginner up to 6 for Legend, so numeric comparison follows declaration order.
 */
namespace DrariZo.Models.Enums
{
    public enum FitRank
    {
        Beginner,
        Casual,
        Regular,
        Experienced,
        Pro,
        Ambassador,
        Legend
    }
}
