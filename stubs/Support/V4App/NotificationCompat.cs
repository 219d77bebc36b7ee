// Stand-in for Android.Support.V4.App.NotificationCompat: its builder fills an Android.App.Notification.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityMax = 2;

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            internal string Text;
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            /// <summary>
            /// The channel id is dropped here, while the support library's builder keeps it as the
            /// notification's channel.
            /// </summary>
            public Builder(Context context, string channelId) { }

            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetTicker(string tickerText) { n.Ticker = tickerText; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetOngoing(bool ongoing) { n.Ongoing = ongoing; return this; }
            public Builder AddAction(int icon, string title, PendingIntent intent) { n.Actions.Add((title, intent)); return this; }
            // Icons, style, priority, sound and vibration have no effect on the printed notification.
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetStyle(Style style) => this;
            public Builder SetPriority(int pri) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetVibrate(long[] pattern) => this;
            /// <summary>
            /// Build hands back the same Notification on every call, so setters called afterwards
            /// change one already built; the support library builds a new one per call.
            /// </summary>
            public Notification Build() => n;
        }
    }
}
