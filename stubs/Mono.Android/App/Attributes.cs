// Stand-in for the Xamarin.Android manifest attributes ([Activity], [Service], [IntentFilter]) and
// Android.Manifest permission names. The device reads MainLauncher and LaunchMode from them.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    public enum Permission { Denied = -1, Granted = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>Stand-in only: the other apps the phone has (the device's commands add them); the app itself is always installed.</summary>
        public static readonly System.Collections.Generic.HashSet<string> Installed = new System.Collections.Generic.HashSet<string>();

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != Android.App.DeviceHost.PackageName && !Installed.Contains(packageName)) throw new NameNotFoundException(packageName);
            // Every package found gets the app's own version name, whereas Android reports each
            // package's own version.
            return new PackageInfo { PackageName = packageName, VersionName = Android.App.DeviceHost.VersionName };
        }

        /// <summary>
        /// Only Bluetooth LE is reported as present; Android answers from the device's actual
        /// hardware features.
        /// </summary>
        public bool HasSystemFeature(string name) => name == FeatureBluetoothLe;

        public class NameNotFoundException : Java.Lang.Exception { public NameNotFoundException(string name) : base(name) { } }
    }
}
