using DrariZo.Models.DTO;

namespace LanneTra.Droid.Services
{
    public class KalmanFilterService
    {

        double processNoise = 5.0;
        // The estimated error for the filter.
        double variance = 0.0;

        /// <summary>
        /// Smooths the position with a one-dimensional Kalman step; the variance lives on this
        /// instance, so one instance should follow one track.
        /// </summary>
        public LocationPointDTO FilterLocationPoint(LocationPointDTO previousLocation, LocationPointDTO currentLocation)
        {
            // Check the time difference.
            var timestampInSeconds = (currentLocation.Time - previousLocation.Time).TotalSeconds;
            // Accuracy acts as measurement noise; a zero accuracy with zero variance divides 0 by
            // 0.
            double accuracy = currentLocation.HorizontalAccuracy;

            // Project the error ahead, using the process noise.
            variance += timestampInSeconds * processNoise * processNoise;

            // Evaluate the Kalman gain.
            var kFactor = variance / (variance + accuracy * accuracy);

            // Update the variables of interest.
            var previousLatitudeKalman = previousLocation.LatitudeKalman;
            var previousLongitudeKalman = previousLocation.LongitudeKalman;
            var latitude = currentLocation.Latitude;
            var longitude = currentLocation.Longitude;
            // The previous point must already carry Kalman values, or the estimate starts from
            // zero.
            currentLocation.LatitudeKalman = previousLatitudeKalman * (1 - kFactor) + latitude * kFactor;
            currentLocation.LongitudeKalman = previousLongitudeKalman * (1 - kFactor) + longitude * kFactor;

            // Projecting the error ahead.
            variance = (1.0 - kFactor) * variance;
            return currentLocation;
        }
    }
}
