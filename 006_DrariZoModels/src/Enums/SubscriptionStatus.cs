/*
 * Subscription statuses; Ended is 0, so an unset value reads as Ended rather than Active.
 */
namespace DrariZo.Models.Enums
{
    public enum SubscriptionStatus
    {
        Ended,
        Active,
        Trialing
    }
}
