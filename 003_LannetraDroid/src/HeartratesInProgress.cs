/*
 * One stored heart-rate sample with its time and battery level, keyed by a database-assigned Id.
 */
using SQLite;
using System;

namespace Lannetra.Droid
{
    public class HeartratesInProgress
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int HeartRate { get; set; }

        public DateTime Time { get; set; }

        public int BatteryLevel { get; set; }
    }
}
