/*
 * Receives fused location provider callbacks and passes each new location to the SessionService
 * given in the constructor. Availability changes are only written to the console.
 */
using System;
using Android.Gms.Location;
using Android.Locations;

namespace LanneTra.Droid.Services
{
    public class FusedLocationProviderCallback : LocationCallback
    {
        private readonly SessionService _service;

        public FusedLocationProviderCallback(SessionService service)
        {
            _service = service;
        }

        public override void OnLocationAvailability(LocationAvailability locationAvailability)
        {
            Console.WriteLine("IsLocationAvailable: " + locationAvailability.IsLocationAvailable);
        }

        public override void OnLocationResult(LocationResult result)
        {
            // Only the newest location of a result is forwarded, so any earlier locations batched
            // in the same result are dropped.
            if (result.LastLocation != null)
            {
                _service.OnLocationChanged(result.LastLocation);
            }
        }
    }
}
