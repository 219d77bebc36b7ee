/*
 * One heart-rate sample with its timestamp and a battery level.
 */
using System;

namespace DrariZo.Models.DTO
{
    public class HeartRateDTO
    {
        public int HeartRate { get; set; }
       
        public DateTime Time { get; set; }
        public int BatteryLevel { get; set; }
    }
}
