/*
 * Referral statuses valued Referred 0, Registered 1 and Activated 2; Referred is the default.
 */
namespace DrariZo.Models.Enums
{
    public enum ReferralStatus
    {
        Referred,
        Registered,
        Activated
    }
}
