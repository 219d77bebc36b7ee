/*
 * Retribution kinds; None is 0 and the default, then Percentage 1 and Amount 2.
 */
namespace DrariZo.Models.Enums
{
    public enum RetributionType
    {
        None,
        Percentage,
        Amount
    }
}
