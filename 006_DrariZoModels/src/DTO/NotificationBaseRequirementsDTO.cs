/*
 * Holds what a notification needs about its recipient: a tag, first name, locale and device
 * platform.
 */
using DrariZo.Models.Enums;

namespace DrariZo.Models.DTO
{
    public class NotificationBaseRequirementsDTO
    {
        public string Tag { get; set; }
        public string FirstName { get; set; }
        public string Locale { get; set; }
        public DevicePlatform DevicePlatform { get; set; }
    }
}
