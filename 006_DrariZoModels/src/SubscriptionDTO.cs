/*
 * Describes a subscription: type, date range, payment platform, payment ids, a receipt, a status,
 * a cancellation reason, an optional plan goal and a label.
 */
using DrariZo.Models.Enums;
using DrariZo.Models.DTO;
using System;

namespace DrariZo.Models
{
    public class SubscriptionDTO : DTOBase
    {
        public SubscriptionType SubscriptionType { get; set; }
        public DateTime StartsOn { get; set; }
        public DateTime EndsOn { get; set; }

        public PaymentPlatform PaymentPlatform { get; set; }

        // Stripe specific
        public string StripeCustomerId { get; set; }
        /// <summary>
        /// These payment ids and the renewal flag matter only for one payment platform and are left
        /// at defaults otherwise.
        /// </summary>
        public string StripeSubscriptionId { get; set; }
        public string StripeCardId { get; set; }
        public bool StripeCanceledRenewal { get; set; }

        // Apple specific
        public string AppleReceipt { get; set; }
        
        public Enums.SubscriptionStatus SubscriptionStatus { get; set; }

        public Enums.ReasonForCancellation ReasonForCancellation { get; set; }

        /// <summary>
        /// CoachingPlanGoal is nullable, so a subscription may have no goal at all.
        /// </summary>
        public CoachingPlanGoal? CoachingPlanGoal { get; set; }

        public string SubcriptionLabel { get; set; }
    }
}
