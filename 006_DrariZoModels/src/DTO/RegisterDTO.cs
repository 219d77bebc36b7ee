/*
 * Carries an email registration with password and confirmation, device and app details, and a
 * nullable business id.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class RegisterDTO
    {
        public string Email { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// ConfirmPassword is only carried here; this class does not compare it with Password.
        /// </summary>
        public string ConfirmPassword { get; set; }
        public DevicePlatform Device { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string OSVersion { get; set; }
        public string DeviceModel { get; set; }
        public int? BusinessId { get; set; }
    }
}
