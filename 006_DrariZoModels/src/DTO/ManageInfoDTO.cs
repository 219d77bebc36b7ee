/*
 * Describes an account's login setup: local provider, email, linked logins and the external login
 * providers on offer.
 */
using System.Collections.Generic;

namespace DrariZo.Models.DTO
{
    public class ManageInfoDTO
    {
        public string LocalLoginProvider { get; set; }
        public string Email { get; set; }
        public IEnumerable<UserLoginInfoDTO> Logins { get; set; }
        public IEnumerable<ExternalLoginDTO> ExternalLoginProviders { get; set; }
    }
}
