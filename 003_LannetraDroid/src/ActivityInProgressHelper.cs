/*
 * Converts activities in both directions between ActivityDTO and the stored ActivityInProgress row
 * by copying properties one by one. Both converters swallow any exception and return null. A null
 * argument fails on its first property read, so it gives null instead of an error, and callers
 * must check the result.
 */
using DrariZo.Models.DTO;

namespace Lannetra.Droid
{
    public class ActivityInProgressHelper
    {
        /// <summary>
        /// Copies the DTO's measurements, times, mood, picture, sync flag, app version and
        /// difficulty. UserId is not among them, so the returned row's UserId is null and its
        /// LocalId stays 0.
        /// </summary>
        public ActivityInProgress ConvertActivityDTOToActivityInProgress(ActivityDTO activityToConvert)
        {
            try
            {
                return new ActivityInProgress()
                {
                    TrainingId = activityToConvert.TrainingId,
                    ActivityType = activityToConvert.ActivityType,
                    FieldType = activityToConvert.FieldType,
                    StartTime = activityToConvert.StartTime,
                    StopTime = activityToConvert.StopTime,
                    TotalDistance = activityToConvert.TotalDistance,
                    TotalDuration = activityToConvert.TotalDuration,
                    AverageHeartRate = activityToConvert.AverageHeartRate,
                    AverageSpeed = activityToConvert.AverageSpeed,
                    IsSynced = activityToConvert.IsSynced,
                    ActivityPictureUri = activityToConvert.ActivityPictureUri,
                    ElevationGain = activityToConvert.ElevationGain,
                    ElevationLoss = activityToConvert.ElevationLoss,
                    KiloCalories = activityToConvert.KiloCalories,
                    MaxHeartRate = activityToConvert.MaxHeartRate,
                    MaxSpeed = activityToConvert.MaxSpeed,
                    Mood = activityToConvert.Mood,
                    Pace = activityToConvert.Pace,
                    AppVersion = activityToConvert.AppVersion,
                    Difficulty = activityToConvert.Difficulty
                };
            }
            catch
            {
                // Reached when reading activityToConvert throws, for example when it is null; the
                // exception itself is discarded.
                return null;
            }           
        }

        /// <summary>
        /// Builds the DTO from the stored row, including UserId. LocalId, PauseInCurrentLap, Week,
        /// DayOfWeek, Exercise and ExerciseDuration have no counterpart set here.
        /// </summary>
        public ActivityDTO ConvertActivityInProgressToActivityDTO(ActivityInProgress activityToConvert)
        {
            try
            {
                return new ActivityDTO()
                {
                    UserId = activityToConvert.UserId,
                    TrainingId = activityToConvert.TrainingId,
                    ActivityType = activityToConvert.ActivityType,
                    FieldType = activityToConvert.FieldType,
                    Mood = activityToConvert.Mood,
                    TotalDistance = activityToConvert.TotalDistance,
                    TotalDuration = activityToConvert.TotalDuration,
                    AverageHeartRate = activityToConvert.AverageHeartRate,
                    AverageSpeed = activityToConvert.AverageSpeed,
                    MaxHeartRate = activityToConvert.MaxHeartRate,
                    MaxSpeed = activityToConvert.MaxSpeed,
                    StartTime = activityToConvert.StartTime,
                    StopTime = activityToConvert.StopTime,
                    ActivityPictureUri = activityToConvert.ActivityPictureUri,
                    ElevationGain = activityToConvert.ElevationGain,
                    ElevationLoss = activityToConvert.ElevationLoss,
                    IsSynced = activityToConvert.IsSynced,
                    KiloCalories = activityToConvert.KiloCalories,
                    Pace = activityToConvert.Pace,
                    AppVersion = activityToConvert.AppVersion,
                    Difficulty= activityToConvert.Difficulty
                };
            }
            catch
            {
                // Same null-on-failure contract as the opposite direction. Unlike the heart-rate,
                // lap and location converters, no exception reaches the caller.
                return null;
            }
        }
    }
}
