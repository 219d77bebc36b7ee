/*
 * One linked login, identified by provider name and the key from that provider.
 */
namespace DrariZo.Models.DTO
{
    public class UserLoginInfoDTO
    {
        public string LoginProvider { get; set; }
        public string ProviderKey { get; set; }
    }
}
