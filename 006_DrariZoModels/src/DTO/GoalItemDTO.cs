/*
 * Wraps a single goal string that the only constructor requires.
 */
namespace DrariZo.Models.DTO
{
    public class GoalItemDTO
    
    {
        public GoalItemDTO(string goal)
        {
            Goal = goal;
          
        }
        public string Goal { get; set; }
    }
}
