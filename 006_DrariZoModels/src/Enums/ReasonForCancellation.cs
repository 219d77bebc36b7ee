/*
 * Cancellation reasons; None is 0, so an unset value reads as no reason.
 */
namespace DrariZo.Models.Enums
{
    public enum ReasonForCancellation
    {
        None,
        Injury,
        Personal,
        OtherSport,
        Buggy,
        NoProgression,
        Price
    }
}
