/*
 * Maps laps both ways, between the DTO form and the local model form, copying the timing,
 * distance, speed, heart rate, elevation and pace values one by one. The model form also carries
 * the local id of the owning activity, which the caller supplies. Any failure is rethrown as a
 * plain Exception whose message keeps only the original message.
 */
using LanneTra.Droid.Models;
using DrariZo.Models.DTO;
using System;

namespace LanneTra.Droid.Helpers
{
    public class LapHelper
    {
        /// <summary>
        /// activityId becomes LocalActivityId, linking the stored lap to its local activity row,
        /// since the DTO does not supply it here.
        /// </summary>
        public LapModel ConvertLapDTOToLapModel(LapDTO lapToConvert, int activityId)
        {
            // A null lapToConvert throws on the first property read and is rewrapped by the catch
            // below.
            try
            {
                return new LapModel
                {
                    AverageHeartRate = lapToConvert.AverageHeartRate,
                    AverageSpeed = lapToConvert.AverageSpeed,
                    MaxHeartRate = lapToConvert.MaxHeartRate,
                    MaxSpeed = lapToConvert.MaxSpeed,
                    StartTime = lapToConvert.StartTime,
                    StopTime = lapToConvert.StopTime,
                    ElevationGain = lapToConvert.ElevationGain,
                    ElevationLoss = lapToConvert.ElevationLoss,
                    Pace = lapToConvert.Pace,
                    TotalDistance = lapToConvert.TotalDistance,
                    TotalDuration = lapToConvert.TotalDuration,
                    LocalActivityId = activityId
                };
            }
            catch (Exception e)
            {
                throw new Exception($"Could not convert the lap DTO into a lap Model. Details: {e.Message}");
            }
        }

        /// <summary>
        /// LocalActivityId is not copied back, so the DTO carries no activity link from this
        /// conversion.
        /// </summary>
        public LapDTO ConvertLapModelToLapDTO(LapModel lapToConvert)
        {
            try
            {
                return new LapDTO
                {
                    AverageHeartRate = lapToConvert.AverageHeartRate,
                    AverageSpeed = lapToConvert.AverageSpeed,
                    MaxHeartRate = lapToConvert.MaxHeartRate,
                    MaxSpeed = lapToConvert.MaxSpeed,
                    StartTime = lapToConvert.StartTime,
                    StopTime = lapToConvert.StopTime,
                    ElevationGain = lapToConvert.ElevationGain,
                    ElevationLoss = lapToConvert.ElevationLoss,
                    Pace = lapToConvert.Pace,
                    TotalDistance = lapToConvert.TotalDistance,
                    TotalDuration = lapToConvert.TotalDuration
                };
            }
            catch (Exception e)
            {
                // Only the message of the original error is kept. Its type and stack trace are not
                // attached.
                throw new Exception($"Could not convert the lap Entity into a lap DTO. Details: {e.Message}");
            }
        }
    }
}
