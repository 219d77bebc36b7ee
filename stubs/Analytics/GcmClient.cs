// Stand-in for the GCM client component (namespace Gcm.Client): there is no push service here, so
// the checks pass and registering only records the sender ids; no registration id ever arrives.
using Android.Content;

namespace Gcm.Client
{
    public static class GcmClient
    {
        public static string[] SenderIds { get; private set; }

        public static void CheckDevice(Context context) { }
        public static void CheckManifest(Context context) { }
        public static void Register(Context context, params string[] senderIds) { SenderIds = senderIds; }
    }
}
