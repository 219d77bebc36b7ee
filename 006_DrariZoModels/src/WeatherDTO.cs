/*
 * Holds a weather report for display: title, an int temperature, then wind, humidity, visibility,
 * sunrise and sunset as text. It also has an icon id, a description and the time of the last
 * update.
 */
using System;

namespace DrariZo.Models
{
    public class WeatherDTO
    {
        public string Title { get; set; }
        public int Temperature { get; set; }
        public string Wind { get; set; }
        public string Humidity { get; set; }
        public string Visibility { get; set; }
        public string Sunrise { get; set; }
        public string Sunset { get; set; }
        /// <summary>
        /// Icon is an int id rather than a path or uri.
        /// </summary>
        public int Icon { get; set; }
        public string Description { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
