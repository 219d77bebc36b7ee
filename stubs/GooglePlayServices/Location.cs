// Stand-in for Google Play services Location (Android.Gms.Location): the fused provider keeps the
// callbacks that asked for updates; a fix reaches them when the device's `gps` command calls
// FusedLocationProviderClient.Deliver (stand-in only).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;
        public int Priority { get; private set; }
        public long Interval { get; private set; }
        public long FastestInterval { get; private set; }
        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { FastestInterval = millis; return this; }
    }

    public sealed class LocationAvailability : Java.Lang.Object
    {
        public bool IsLocationAvailable { get; internal set; }
    }

    public sealed class LocationResult : Java.Lang.Object
    {
        internal LocationResult(IList<Android.Locations.Location> locations) { Locations = locations; }
        public IList<Android.Locations.Location> Locations { get; }
        public Android.Locations.Location LastLocation => Locations.Count > 0 ? Locations[Locations.Count - 1] : null;
    }

    public class LocationCallback : Java.Lang.Object
    {
        /// <summary>
        /// This is never called by the stub. The real provider reports changes in location
        /// availability here.
        /// </summary>
        public virtual void OnLocationAvailability(LocationAvailability locationAvailability) { }
        public virtual void OnLocationResult(LocationResult result) { }
    }

    public static class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Context context) => new FusedLocationProviderClient();
    }

    public class FusedLocationProviderClient : Java.Lang.Object
    {
        static readonly List<LocationCallback> Callbacks = new List<LocationCallback>();

        /// <summary>
        /// The request and looper are ignored. A fix runs the callback on whichever thread calls
        /// Deliver, not on the given looper as in the real client.
        /// </summary>
        public Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback, Looper looper)
        {
            lock (Callbacks) if (!Callbacks.Contains(callback)) Callbacks.Add(callback);
            return Task.CompletedTask;
        }

        public Task RemoveLocationUpdates(LocationCallback callback)
        {
            lock (Callbacks) Callbacks.Remove(callback);
            return Task.CompletedTask;
        }

        /// <summary>Stand-in only: a location fix reaches every callback that asked for updates.</summary>
        public static void Deliver(Android.Locations.Location location)
        {
            LocationCallback[] callbacks;
            lock (Callbacks) callbacks = Callbacks.ToArray();
            foreach (var c in callbacks) c.OnLocationResult(new LocationResult(new[] { location }));
        }
    }
}
