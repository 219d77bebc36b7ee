// Stand-in for the Facebook SDK's app events (Xamarin.Facebook.AppEvents): analytics only, kept
// in memory (event names with their counts, the user id and the user properties); nothing is sent.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        public static readonly Dictionary<string, int> Counts = new Dictionary<string, int>();
        public static string UserID { get; set; }
        public static Bundle UserProperties { get; private set; }

        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();

        public static void UpdateUserProperties(Bundle properties, GraphRequest.ICallback callback) { UserProperties = properties; }

        public void LogEvent(string eventName, Bundle parameters)
        {
            lock (Counts) Counts[eventName] = Counts.TryGetValue(eventName, out int n) ? n + 1 : 1;
        }
    }
}
