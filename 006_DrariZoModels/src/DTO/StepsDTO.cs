/*
 * Wraps a step count in a single int property.
 */
namespace DrariZo.Models.DTO
{
    public class StepsDTO
    {
        public int Steps { get; set; }
    }
}
