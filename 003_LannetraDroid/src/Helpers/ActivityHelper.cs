/*
 * Maps training activities both ways, between the DTO form and the local model form, copying the
 * properties one by one. Location points and heart rates are lists on the DTO but JSON strings on
 * the model. Newtonsoft.Json serializes them on the way in and deserializes them on the way out,
 * so the two conversions can round-trip those lists. Any failure during a conversion is rethrown
 * as a plain Exception whose message names the direction and includes the original message.
 */
using LanneTra.Droid.Models;
using DrariZo.Models.DTO;
using Newtonsoft.Json;
using System;

namespace LanneTra.Droid.Helpers
{
    public class ActivityHelper
    {
        /// <summary>
        /// UserId is not copied in this direction, so the model keeps whatever its own default is.
        /// </summary>
        public ActivityModel ConvertActivityDTOToActivityModel(ActivityDTO activityToConvert)
        {
            // If activityToConvert is null, the property read throws. The catch below then rewraps
            // the error with only its message, so the original exception type and stack trace are
            // lost.
            try
            {
                // LocationPoints and HeartRates are stored as JSON text. A null list serializes to
                // the text "null", which the reverse conversion turns back into null.
                return new ActivityModel()
                {
                    Id = activityToConvert.Id,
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
                    LocationPoints = JsonConvert.SerializeObject(activityToConvert.LocationPoints),
                    HeartRates = JsonConvert.SerializeObject(activityToConvert.HeartRates),
                    MaxHeartRate = activityToConvert.MaxHeartRate,
                    MaxSpeed = activityToConvert.MaxSpeed,
                    Mood = activityToConvert.Mood,
                    Pace = activityToConvert.Pace,
                    AppVersion = activityToConvert.AppVersion,
                    Label = activityToConvert.Label,
                    SessionFitPoints = activityToConvert.SessionFitPoints,
                    RaceDistance = activityToConvert.RaceDistance,
                    RacePrediction = activityToConvert.RacePrediction
                };
            }
            catch (Exception e)
            {
                throw new Exception($"Could not convert the activity DTO into an activity Model. Details: {e.Message}");
            }
        }

        /// <summary>
        /// Rebuilds a DTO from a model, copying UserId as well and parsing the two JSON columns
        /// back into typed lists.
        /// </summary>
        public ActivityDTO ConvertActivityModelToActivityDTO(ActivityModel activityToConvert)
        {
            try
            {
                // Laps is always a new empty list here. No lap data is carried by this conversion.
                return new ActivityDTO()
                {
                    Id = activityToConvert.Id,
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
                    LocationPoints = JsonConvert.DeserializeObject<System.Collections.Generic.List<LocationPointDTO>>(activityToConvert.LocationPoints),
                    HeartRates = JsonConvert.DeserializeObject<System.Collections.Generic.List<HeartRateDTO>>(activityToConvert.HeartRates),
                    Laps = new System.Collections.Generic.List<DrariZo.Models.DTO.LapDTO>(),
                    Label = activityToConvert.Label,
                    SessionFitPoints = activityToConvert.SessionFitPoints,
                    RaceDistance = activityToConvert.RaceDistance,
                    RacePrediction = activityToConvert.RacePrediction
                };
            }
            catch (Exception e)
            {
                // Any parse failure from the JSON columns also lands here, and its message becomes
                // part of the new exception.
                throw new Exception($"Could not convert the activity Entity into an activity DTO. Details: {e.Message}");
            }
        }
    }
}
