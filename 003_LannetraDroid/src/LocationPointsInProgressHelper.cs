/*
 * Converts location samples between the stored LocationPointsInProgress row and LocationPointDTO
 * by copying all eight measured values one by one. Id is never copied, so a row built from a DTO
 * has Id 0.
 */
using DrariZo.Models.DTO;
using System;

namespace Lannetra.Droid
{
    public class LocationPointsInProgressHelper
    {
        /// <summary>
        /// A null point, or any other failure, is rethrown as a new Exception. Its message names
        /// the direction and appends the original message; the original exception is not attached.
        /// </summary>
        public LocationPointDTO ConvertLocationPointInProgressToLocationPointDTO(LocationPointsInProgress locationPointToConvert)
        {
            try
            {
                return new LocationPointDTO()
                {
                    Longitude = locationPointToConvert.Longitude,
                    Latitude = locationPointToConvert.Latitude,
                    Altitude = locationPointToConvert.Altitude,
                    Time = locationPointToConvert.Time,
                    Speed = locationPointToConvert.Speed,
                    BatteryLevel = locationPointToConvert.BatteryLevel,
                    HorizontalAccuracy = locationPointToConvert.HorizontalAccuracy,
                    VerticalAccuracy = locationPointToConvert.VerticalAccuracy
                };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Could not convert the location point in progress into a location point DTO. Details: {0}", ex.Message));
            }
        }

        /// <summary>
        /// BatteryLevel is assigned straight from the DTO, so the DTO's value must convert
        /// implicitly to the row's float.
        /// </summary>
        public LocationPointsInProgress ConvertLocationPointDTOToLocationPointsInProgress(LocationPointDTO locationPointToConvert)
        {
            try
            {
                return new LocationPointsInProgress()
                {
                    Longitude = locationPointToConvert.Longitude,
                    Latitude = locationPointToConvert.Latitude,
                    Altitude = locationPointToConvert.Altitude,
                   Time = locationPointToConvert.Time,
                    Speed = locationPointToConvert.Speed,
                    BatteryLevel = locationPointToConvert.BatteryLevel,
                    HorizontalAccuracy = locationPointToConvert.HorizontalAccuracy,
                    VerticalAccuracy = locationPointToConvert.VerticalAccuracy
                };
            }
            catch (Exception ex)
            {
                // Same wrapping as the opposite direction, so callers see the same exception type
                // for a failure either way.
                throw new Exception(string.Format("Could not convert the location point DTO into a location point in progress. Details: {0}", ex.Message));
            }
           
        }
    }
}
