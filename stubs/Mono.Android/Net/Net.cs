// Stand-in for Android.Net (Uri, ConnectivityManager, NetworkInfo) and Android.Net.Wifi.WifiManager:
// the stand-in phone is on Wi-Fi while DeviceHost.Online holds.
using System;

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);
        sealed class StringUri : Uri
        {
            readonly string s;
            public StringUri(string s) { this.s = s; }
            public override string ToString() => s;
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type, bool connected) { Type = type; IsConnected = connected; }
        public ConnectivityType Type { get; }
        public bool IsConnected { get; }
        public bool IsAvailable => IsConnected;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Android.App.DeviceHost.Online ? new NetworkInfo(ConnectivityType.Wifi, true) : null;
        /// <summary>
        /// Android can return null for a network type the device lacks; here there is always an
        /// object.
        /// </summary>
        public NetworkInfo GetNetworkInfo(ConnectivityType type) => new NetworkInfo(type, type == ConnectivityType.Wifi && Android.App.DeviceHost.Online);
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        /// <summary>
        /// Always true here, even when DeviceHost.Online is false; Android follows the Wi-Fi
        /// setting.
        /// </summary>
        public bool IsWifiEnabled => true;
    }
}

namespace Android.App
{
    public static partial class DeviceHost
    {
        // Stand-in only: whether the phone has a network connection (Wi-Fi).
        public static bool Online { get; set; } = true;
    }
}
