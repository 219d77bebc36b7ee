/*
 * Records a referral by the referee's email and its status.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class ReferralDTO
    {
        public string RefereeEmail { get; set; }

        public ReferralStatus Status { get; set; }
    }
}
