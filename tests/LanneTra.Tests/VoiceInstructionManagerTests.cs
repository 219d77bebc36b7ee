/*
 * These tests call VoiceInstructionManager's cue methods directly, each with a new SessionService
 * and default SettingsApp. Each test notes the log length before acting and then keeps only the
 * "[speech] " lines logged after that. Expected phrases are looked up in the same en-US resources
 * the manager speaks from, so the checks follow the resource text rather than copies of it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Droid;
using LanneTra.Droid.Services;
using Xunit;

namespace LanneTra.Tests
{
    // The session's voice cues, driven the way SessionService drives them; what is said is read
    // from the speech the device stand-in records.
    public class VoiceInstructionManagerTests
    {
        /// <summary>
        /// The same culture goes to the manager and to Text, so the spoken and the expected strings
        /// come from the same translation.
        /// </summary>
        static readonly CultureInfo En = new CultureInfo("en-US");

        static string Text(string key) => LanneTra.Resources.Strings.Resources.ResourceManager.GetString(key, En);

        static VoiceInstructionManager Build(SessionService session, List<TrainingItemDTO> items, ActivityDTO activity)
        {
            var voice = new VoiceManager(DeviceHost.Application, En, session);
            return new VoiceInstructionManager(session, voice, LanneTra.Resources.Strings.Resources.ResourceManager, En, items, activity, new SettingsApp());
        }

        /// <summary>
        /// Skip(from) drops lines logged before the test acted, and the read holds the lock on the
        /// log list itself.
        /// </summary>
        static List<string> SpokenSince(int from)
        {
            lock (DeviceHost.Log)
                return DeviceHost.Log.Skip(from).Where(l => l.StartsWith("[speech] ")).ToList();
        }

        static int LogCount() { lock (DeviceHost.Log) return DeviceHost.Log.Count; }

        [Fact]
        public void SwitchToNextExercise_AnnouncesIt()
        {
            var items = new List<TrainingItemDTO>
            {
                new TrainingItemDTO("Warm-up", TimeSpan.FromMinutes(10), 9, 140, ExerciseType.RunningEndurance1, 1),
                new TrainingItemDTO("Endurance 2", TimeSpan.FromMinutes(8), 11.5, 160, ExerciseType.RunningEndurance2, 1),
            };
            var manager = Build(new SessionService(), items, new ActivityDTO { ActivityType = ActivityType.RunningTraining, FieldType = FieldType.Outdoor });
            int from = LogCount();

            // The list given to Build is changed in place, so "Endurance 2" becomes the first item
            // before the limits are worked out and the switch is announced.
            items.RemoveAt(0);
            manager.CalculateIntensityLimits();
            manager.SwitchExercise("Ann");

            Assert.Contains(SpokenSince(from), l => l.Contains(Text("app-training-speak-NextExercise")) && l.Contains("Endurance 2"));
        }

        [Fact]
        public void KilometreBoundary_IsAnnouncedOnce()
        {
            var activity = new ActivityDTO { ActivityType = ActivityType.Running, FieldType = FieldType.Outdoor, TotalDuration = TimeSpan.FromMinutes(6) };
            var manager = Build(new SessionService(), null, activity);
            int from = LogCount();

            // Of these distances, only the step from 0.99 to 1.01 crosses a whole kilometre, so
            // exactly one cue is expected, and it starts with "1 ".
            foreach (var km in new[] { 0.5, 0.99, 1.01, 1.2, 1.6 })
            {
                activity.TotalDistance = km;
                manager.UpdateLastKmFeedbackFreeSession();
            }

            var kmCues = SpokenSince(from).Where(l => l.Contains(Text("app-tracking-speak-pace1"))).ToList();
            Assert.Single(kmCues);
            Assert.StartsWith("[speech] 1 ", kmCues[0]);
        }

        [Fact]
        public void HeartRateAboveRange_GivesSlowDownCue()
        {
            var item = new TrainingItemDTO("Endurance 1", TimeSpan.FromMinutes(10), 10, 150, ExerciseType.RunningEndurance1, 1);
            // A heart rate of 175 is well above the item's 150.
            var session = new SessionService { _currentHeartrate = new HeartRateDTO { HeartRate = 175, Time = DateTime.Now } };
            var manager = Build(session, new List<TrainingItemDTO> { item }, new ActivityDTO { ActivityType = ActivityType.RunningTraining, FieldType = FieldType.Outdoor });
            int from = LogCount();
            // The flag is static, so the finally block resets it and later tests don't see heart
            // rate as available.
            SessionService._isHeartrateAvailable = true;
            try
            {
                manager.CalculateIntensityLimits();
                // The heart-rate cue comes every HeartrateTime seconds (30 by default) of the exercise.
                manager.HandleTrainingTime(item.Duration - TimeSpan.FromSeconds(new SettingsApp().HeartrateTime), false, "Ann");
            }
            finally
            {
                SessionService._isHeartrateAvailable = false;
            }

            // The cue must contain both the measured 175 and the slow-down phrase.
            Assert.Contains(SpokenSince(from), l => l.Contains("175") && l.Contains(Text("app-training-speak-slowDownHeartrate")));
        }
    }
}
