// Stand-in for Android.App.Notification, NotificationManager and PendingIntent: a shown
// notification prints "[notification] title: text"; an ongoing one that is only updated in place
// (same id) keeps its new state silently.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public enum NotificationPriority { Default = 0, Low = -1, Min = -2, High = 1, Max = 2 }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text, Ticker;
        internal bool Ongoing, AutoCancel;
        internal PendingIntent ContentIntent;
        internal readonly List<(string title, PendingIntent intent)> Actions = new List<(string, PendingIntent)>();
        public override string ToString() => Title == null ? Text : $"{Title}: {Text}";
    }

    public class NotificationManager : Java.Lang.Object
    {
        static readonly Dictionary<int, Notification> shown = new Dictionary<int, Notification>();
        static int? foregroundId, newest;

        public void Notify(int id, Notification notification) => Show(id, notification);
        public void Cancel(int id) { lock (shown) shown.Remove(id); }

        internal static void Show(int id, Notification n, bool foreground = false)
        {
            bool update;
            lock (shown)
            {
                update = shown.TryGetValue(id, out var old) && old.Ongoing && n.Ongoing;
                shown[id] = n;
                if (foreground) foregroundId = id;
            }
            if (!update) { newest = id; DeviceHost.Print("notification", n.ToString()); }
        }

        // Stand-in only (the device's `notification` command): the user taps the notification shown
        // last, if still there; its content intent starts an activity or service, AutoCancel removes it.
        public static bool TapNewest()
        {
            Notification n;
            lock (shown)
            {
                if (newest is not int id || !shown.TryGetValue(id, out n) || n.ContentIntent == null) return false;
                if (n.AutoCancel) shown.Remove(id);
            }
            if (n.ContentIntent.Service) DeviceHost.StartService(n.ContentIntent.Intent);
            else DeviceHost.StartActivity(n.ContentIntent.Intent, null, -1);
            return true;
        }

        internal static void HideForeground()
        {
            lock (shown) { if (foregroundId is int id) shown.Remove(id); foregroundId = null; }
        }
    }

    [Flags] public enum PendingIntentFlags { UpdateCurrent = 134217728, CancelCurrent = 268435456, OneShot = 1073741824, Immutable = 67108864 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal readonly Context Context; internal readonly Intent Intent; internal readonly bool Service;
        PendingIntent(Context context, Intent intent, bool service) { Context = context; Intent = new Intent(intent); Service = service; }
        /// <summary>
        /// The request code and flags are ignored and each call wraps a fresh copy of the intent;
        /// on Android a matching earlier PendingIntent (same request code and intent) is reused,
        /// with UpdateCurrent, CancelCurrent and OneShot deciding what happens to it.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, false);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, true);
    }
}
