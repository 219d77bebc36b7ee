/*
 * Carries a registration through an external provider: access token, provider name and key, and
 * device and app details. Unlike RegisterDTO it has no email or business id.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class RegisterExternalUserDTO
    {
        public string AccessToken { get; set; }
        public string Provider { get; set; }
        public string ProviderKey { get; set; }
        public DevicePlatform Device { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string OSVersion { get; set; }
        public string DeviceModel { get; set; }
    }
}
