/*
 * Carries a purchase receipt string, the subscription type it buys, the event date and the
 * original transaction id.
 */
using DrariZo.Models.Enums;
using System;

namespace DrariZo.Models.DTO
{
    public class AppleTransactionReceiptDTO
    {
        public string ReceiptData { get; set; }
        public SubscriptionType SubscriptionType { get; set; }
        public DateTime EventDate { get; set; }
        public string OriginalTransactionId { get; set; }
    }
}
