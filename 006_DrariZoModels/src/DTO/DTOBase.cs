/*
 * Base class supplying an int Id to the DTOs that derive from it.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class DTOBase
    {
        public int Id { get; set; }
    }
}
