// Stand-in for Android.Content.Context and ContextWrapper: every context of the stand-in phone
// shares the one device (DeviceHost): its activity stack, services, broadcasts, files and settings.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    public abstract partial class Context
    {
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string NotificationService = "notification";
        public const string AudioService = "audio";
        public const string LocationService = "location";
        public const string WindowService = "window";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context() { }
        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        // The views part of the stand-in answers for the view services (window, layout_inflater,
        // input_method) by implementing this.
        static partial void ViewService(Context context, string name, ref Java.Lang.Object service);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            Java.Lang.Object service = null;
            ViewService(this, name, ref service);
            if (service != null) return service;
            lock (services)
            {
                if (services.TryGetValue(name, out service)) return service;
                service = name switch
                {
                    ConnectivityService => new Android.Net.ConnectivityManager(),
                    WifiService => new Android.Net.Wifi.WifiManager(),
                    NotificationService => new NotificationManager(),
                    AudioService => new Android.Media.AudioManager(),
                    LocationService => new Android.Locations.LocationManager(),
                    _ => null,
                };
                if (service != null) services[name] = service;
                return service;
            }
        }

        public virtual Context ApplicationContext => DeviceHost.Application;
        public virtual string PackageName => DeviceHost.PackageName;
        public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;
        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
        public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
        public virtual Java.IO.File FilesDir
        {
            get { return new Java.IO.File(DeviceHost.DataFolder); }
        }

        /// <summary>
        /// Any id gives a new BitmapDrawable here; on Android an id that names no drawable throws
        /// Resources.NotFoundException.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.BitmapDrawable(id);

        /// <summary>
        /// The name goes through Path.Combine, so a name with folders reaches into them and a
        /// rooted one leaves the files folder; Android throws IllegalArgumentException on a name
        /// holding a path separator.
        /// </summary>
        public virtual Stream OpenFileOutput(string name, FileCreationMode mode) =>
            new FileStream(Path.Combine(FilesDir.Path, name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        public virtual Stream OpenFileInput(string name) =>
            new FileStream(Path.Combine(FilesDir.Path, name), FileMode.Open, FileAccess.Read);

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual void StartActivity(Intent intent) => DeviceHost.StartActivity(intent, null, -1);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        // Themes change nothing that the stand-in shows; the id is kept.
        public virtual void SetTheme(int resid) => ThemeResId = resid;
        internal int ThemeResId;
        public virtual ComponentName StartService(Intent intent) => DeviceHost.StartService(intent);
        public virtual bool StopService(Intent intent) => DeviceHost.StopService(intent);
        public virtual void SendBroadcast(Intent intent) => DeviceHost.SendBroadcast(intent);
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => DeviceHost.RegisterReceiver(this, receiver, filter);
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => DeviceHost.UnregisterReceiver(receiver);

        /// <summary>
        /// Every permission is reported granted here, whatever the manifest declares or the user
        /// allowed.
        /// </summary>
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
    }

    public partial class ContextWrapper
    {
        public ContextWrapper() { }
        public ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
