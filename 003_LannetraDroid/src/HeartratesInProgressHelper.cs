/*
 * Converts heart-rate samples between HeartRateDTO and the stored HeartratesInProgress row,
 * copying rate, time and battery level. Id is never copied.
 */
using DrariZo.Models.DTO;
using System;

namespace Lannetra.Droid
{
    public class HeartratesInProgressHelper
    {
        public HeartRateDTO ConvertHeartrateInProgressToHeartrateDTO(HeartratesInProgress heartrateToConvert)
        {
            try
            {
                return new HeartRateDTO()
                {
                    HeartRate = heartrateToConvert.HeartRate,
                    Time = heartrateToConvert.Time,
                    BatteryLevel = heartrateToConvert.BatteryLevel
                };
            }
            catch (Exception ex)
            {
                // Unlike ActivityInProgressHelper, failures are rethrown as a plain Exception
                // carrying only the original message. The original exception is not attached as an
                // inner exception, so its type and stack trace are not kept.
                throw new Exception(string.Format("Could not convert the heartrate in progress into a heartrate DTO. Details: {0}", ex.Message));
            }
        }

        public HeartratesInProgress ConvertHeartrateDTOToHeartratesInProgress(HeartRateDTO heartrateToConvert)
        {
            try
            {
                return new HeartratesInProgress()
                {
                    HeartRate = heartrateToConvert.HeartRate,
                    Time = heartrateToConvert.Time,
                    BatteryLevel = heartrateToConvert.BatteryLevel
                };
            }
            catch (Exception ex)
            {
                // A null DTO also ends here, as an Exception carrying the NullReferenceException's
                // message.
                throw new Exception(string.Format("Could not convert the heartrate DTO into a heartrate in progress. Details: {0}", ex.Message));
            }
        }
    }
}
