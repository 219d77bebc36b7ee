/*
 * Reports an email, whether it is registered, and its login provider.
 */
namespace DrariZo.Models.DTO
{
    public class UserInfoDTO
    {
        public string Email { get; set; }
        public bool HasRegistered { get; set; }
        public string LoginProvider { get; set; }
    }
}
