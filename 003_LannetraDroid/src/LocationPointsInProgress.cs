/*
 * One stored GPS sample: position, altitude, time, speed, battery level and horizontal and
 * vertical accuracy, keyed by a database-assigned Id. BatteryLevel is a float here, while the
 * heart-rate row uses int.
 */
using SQLite;
using System;

namespace Lannetra.Droid
{
    public class LocationPointsInProgress
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double Altitude { get; set; }

        public DateTime Time { get; set; }

        public double Speed { get; set; }

        public float BatteryLevel { get; set; }

        public double HorizontalAccuracy { get; set; }

        public double VerticalAccuracy { get; set; }
    }
}
