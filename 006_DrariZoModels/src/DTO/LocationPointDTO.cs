/*
 * One recorded position sample with coordinates, altitude, time, speed, horizontal and vertical
 * accuracy, battery level, a pause flag and a point type.
 */
using DrariZo.Models.Enums;
using System;

namespace DrariZo.Models.DTO
{
    public class LocationPointDTO
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }

        public double Altitude { get; set; }
        public DateTime Time { get; set; }
        public double Speed { get; set; }

        /// <summary>
        /// BatteryLevel is a float here, while HeartRateDTO stores its battery level as an int.
        /// </summary>
        public float BatteryLevel { get; set; }

        public double HorizontalAccuracy { get; set; }

        public double VerticalAccuracy { get; set; }

        public bool IsPause { get; set; }

        public LocationPointType LocationPointType { get; set; }

        /// <summary>
        /// LongitudeKalman and LatitudeKalman are a second coordinate pair kept separate from
        /// Longitude and Latitude.
        /// </summary>
        public double LongitudeKalman { get; set; }

        public double LatitudeKalman { get; set; }

    }
}
