/*
 * Static helpers that forward a tag and message unchanged to the Bugfender SDK's debug, warning
 * and error calls; they hold no state and add no formatting.
 */
using Com.Bugfender.Sdk;

namespace LanneTra.Droid.Services
{
    public static class BugfenderService
    {
        public static void LogDebug(string tag, string message)
        {
            Com.Bugfender.Sdk.Bugfender.D(tag, message);
        }

        public static void LogWarning(string tag, string message)
        {
            Com.Bugfender.Sdk.Bugfender.W(tag, message);
        }

        public static void LogError(string tag, string message)
        {
            Com.Bugfender.Sdk.Bugfender.E(tag, message);
        }
    }
}
