/*
 * Device platforms; Unknown comes first, so it is the zero default.
 */
namespace DrariZo.Models.Enums
{
    public enum DevicePlatform
    {
        Unknown,
        iOS,
        Android
    }
}
