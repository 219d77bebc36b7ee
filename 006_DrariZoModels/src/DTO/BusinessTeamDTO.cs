/*
 * Identifies a team within a business by numeric Id and name.
 */
namespace DrariZo.Models.DTO
{
    public class BusinessTeamDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
