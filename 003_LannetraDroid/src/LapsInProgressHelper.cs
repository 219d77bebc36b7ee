/*
 * Converts laps between LapDTO and the stored LapsInProgress row by copying the same eleven
 * measurement and time properties in each direction. Id and ActivityId are never touched, so a row
 * built here has 0 in both.
 */
using DrariZo.Models.DTO;
using System;

namespace Lannetra.Droid
{
    public class LapsInProgressHelper
    {
        /// <summary>
        /// A null lap, or any other failure while reading it, becomes a new Exception. Its message
        /// names the direction of the conversion and then appends the original message.
        /// </summary>
        public LapsInProgress ConvertLapDTOToLapsInProgress(LapDTO lapToConvert)
        {
            try
            {
                return new LapsInProgress()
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
            catch (Exception ex)
            {
                throw new Exception(string.Format("Could not convert the lap DTO into a lap in progress. Details: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The reverse direction has the same contract: every failure, including a null lap,
        /// reaches the caller as an exception, and no null is ever returned.
        /// </summary>
        public LapDTO ConvertLapsInProgressToLapDTO(LapsInProgress lapToConvert)
        {
            try
            {
                return new LapDTO()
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
            catch (Exception ex)
            {
                // Only the original message survives; the original exception object is not
                // attached.
                throw new Exception(string.Format("Could not convert the lap in progress into a lap DTO. Details: {0}", ex.Message));
            }
        }
    }
}
