/*
 * What a discount applies to: subscriptions, gifts, the shop or referrals.
 */
namespace DrariZo.Models.Enums
{
    public enum DiscountType
    {
        YearlySubscription,
        MonthlySubscription,
        AnySubscription,
        Gift,
        Shop,
        Referral
    }
}
