/*
 * Carries a sign-in made with an external access token, with the provider, username, device
 * details and app version.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class FacebookLoginDTO
    {
        public string UserName { get; set; }
        public string Provider { get; set; }
        public string ExternalAccessToken { get; set; }
        public DevicePlatform Device { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string OSVersion { get; set; }
        public string DeviceModel { get; set; }
        /// <summary>
        /// BusinessId is nullable, so the sign-in may carry no business.
        /// </summary>
        public int? BusinessId { get; set; }
    }
}
