// Stand-in for Android.Locations: a LocationManager keeps the registered listeners; the device
// delivers fixes to them through DeviceHost.DeliverLocation.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object, IParcelable
    {
        float accuracy, speed;
        public Location(string provider) { Provider = provider; }
        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public long Time { get; set; }
        public bool HasAccuracy { get; private set; }
        public float Accuracy { get => accuracy; set { accuracy = value; HasAccuracy = true; } }
        public bool HasSpeed { get; private set; }
        public float Speed { get => speed; set { speed = value; HasSpeed = true; } }

        // Great-circle distance in metres on a sphere of the Earth's mean radius.
        public float DistanceTo(Location dest)
        {
            const double R = 6371008.8, D = Math.PI / 180;
            double dLat = (dest.Latitude - Latitude) * D, dLon = (dest.Longitude - Longitude) * D;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Latitude * D) * Math.Cos(dest.Latitude * D) * Math.Pow(Math.Sin(dLon / 2), 2);
            // Android measures on the WGS84 ellipsoid instead, so distances here can differ from a
            // device's by a fraction of a percent.
            return (float)(2 * R * Math.Asin(Math.Min(1, Math.Sqrt(a))));
        }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        internal static readonly List<ILocationListener> Listeners = new List<ILocationListener>();

        /// <summary>
        /// Always true here, whatever the provider; on Android the answer follows the device's
        /// location settings.
        /// </summary>
        public bool IsProviderEnabled(string provider) => true;
        /// <summary>
        /// The provider, minTime and minDistance are ignored: each listener gets every location
        /// passed to DeviceHost.DeliverLocation, where Android filters updates by provider, time
        /// and distance.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (Listeners) if (!Listeners.Contains(listener)) Listeners.Add(listener);
        }
        public void RemoveUpdates(ILocationListener listener) { lock (Listeners) Listeners.Remove(listener); }
    }
}

namespace Android.App
{
    public static partial class DeviceHost
    {
        // Stand-in only: the listeners registered with LocationManager.RequestLocationUpdates.
        public static IReadOnlyList<Android.Locations.ILocationListener> LocationListeners
        {
            get { lock (Android.Locations.LocationManager.Listeners) return Android.Locations.LocationManager.Listeners.ToArray(); }
        }

        // Stand-in only: a GPS fix reaches every registered listener on the UI thread.
        public static void DeliverLocation(Android.Locations.Location location) => Looper.MainLooper.RunOnThread(() =>
        {
            foreach (var l in LocationListeners) l.OnLocationChanged(location);
        });
    }
}
