/*
 * Pairs a subscription type with a payment token id for a checkout.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class StripeCheckoutDTO
    {
        public SubscriptionType SubscriptionType { get; set; }
        public string StripeTokenId { get; set; }
    }
}
