/*
 * What a discount grants; None comes first and is the zero default.
 */
namespace DrariZo.Models.Enums
{
    public enum DiscountAdvantageType
    {
        None,
        FreeExtraSubscriptionDays,
        PercentageOff,
        AmountOff
    }
}
