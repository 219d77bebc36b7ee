// Stand-in for Android.App.Service: the device creates a service once on StartService, calls
// OnStartCommand for every start, and OnDestroy on StopService/StopSelf.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    public abstract class Service : ContextWrapper
    {
        protected Service() { }
        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => DeviceHost.Application;
        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnDestroy() { }

        public void StopSelf() => DeviceHost.StopService(GetType());
        public void StartForeground(int id, Notification notification) => NotificationManager.Show(id, notification, true);
        public void StopForeground(bool removeNotification) { if (removeNotification) NotificationManager.HideForeground(); }
    }
}

namespace Android.App
{
    // Stand-in for the platform Android.App.Fragment: only named as a base class here.
    public class Fragment : Java.Lang.Object { }
}
