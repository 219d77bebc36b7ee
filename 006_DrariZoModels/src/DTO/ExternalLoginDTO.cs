/*
 * Describes an external login option by name, url and a state string.
 */
namespace DrariZo.Models.DTO
{
    public class ExternalLoginDTO
    { 
        public string Name { get; set; }
        public string Url { get; set; }
        public string State { get; set; }
    }
}
