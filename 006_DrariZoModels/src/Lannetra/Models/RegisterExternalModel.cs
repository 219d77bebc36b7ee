/*
 * Carries an email with device and app details for registering an external user, in a namespace
 * separate from the other models.
 */
using DrariZo.Models.Enums;

namespace Lannetra.Models
{
    public class RegisterExternalModel
    {
        public string Email { get; set; }

        public DevicePlatform Device { get; set; }
        public string AppVersion { get; set; }
        public string Idiom { get; set; }
        public string OSVersion { get; set; }
        public string DeviceModel { get; set; }
    }
}
