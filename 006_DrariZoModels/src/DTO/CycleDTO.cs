/*
 * A numbered cycle belonging to a coaching plan through CoachingPlanId.
 */
namespace DrariZo.Models.DTO
{
    public class CycleDTO : DTOBase
    {
        public int CycleNumber { get; set; }
        public int CoachingPlanId { get; set; }
    }
}
