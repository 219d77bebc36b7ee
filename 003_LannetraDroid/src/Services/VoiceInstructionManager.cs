/*
 * Turns the state of a session run by SessionService into spoken cues, each built from resource
 * strings in the chosen culture and spoken only while the Voice setting is on. Session-start
 * methods (Present…, StartTraining), exercise-change methods (Switch…) and per-tick methods
 * (Handle…, UpdateLastKm…) all treat the head of the item list as the current exercise. Live heart
 * rate, speed and race figures are read from fields of the caller. The intensity limits, the last
 * announced second and kilometre, and the race milestone flags carry over between calls, so a cue
 * is not repeated for the same second, kilometre or milestone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Services
{
    /// <summary>
    /// Builds the spoken cues of a session run by SessionService (training, level test, first
    /// test, race warm-up, race, free session) from its items, live figures and settings, and
    /// speaks them through VoiceManager. The item list is SessionService's own list, whose head
    /// is the running exercise.
    /// </summary>
    public class VoiceInstructionManager
    {
        // Set by SessionService when the interval (VMA) block starts; cleared here when it ends.
        public bool _fractionned;

        /// <summary>
        /// Source of live figures: current heart rate, instant speed, race distance, race average
        /// speed, warm-up speed and predicted time.
        /// </summary>
        private readonly SessionService _caller;
        private readonly VoiceManager _voiceManager;
        private readonly ResourceManager _resourceManager;
        private readonly CultureInfo _cultureInfo;
        private readonly List<TrainingItemDTO> _items;
        private readonly ActivityDTO _activity;
        private readonly SettingsApp _settings;

        /// <summary>
        /// The band for the current item, refreshed by CalculateIntensityLimits. A zero maximum
        /// turns the matching intensity advice off.
        /// </summary>
        private double _minHeartrate, _maxHeartrate, _minSpeed, _maxSpeed;
        /// <summary>
        /// _lastKm is the last whole kilometre announced. _lastSecond starts at -1, so the first
        /// positive second always counts as new.
        /// </summary>
        private int _lastKm, _lastSecond = -1;
        /// <summary>
        /// Total duration of the activity at _lastKm, used to time the next split.
        /// </summary>
        private TimeSpan _lastKmDuration;
        /// <summary>
        /// Race milestones, each spoken at most once per instance. Announcing the last kilometre
        /// also sets the 80 % flag, so that cue cannot follow it.
        /// </summary>
        private bool _eightyPercentSaid, _lastKmSaid;
        /// <summary>
        /// Types already announced during first-test rests; HashSet.Add returns false for a repeat,
        /// which keeps the announcement from being spoken again.
        /// </summary>
        private readonly HashSet<ExerciseType> _announced = new HashSet<ExerciseType>();

        /// <summary>
        /// Entry n-1 is inserted into the warm-up key for n whole minutes left, for n from 1 to 9.
        /// </summary>
        private static readonly string[] MinuteWords = { "one", "two", "three", "four", "five", "six", "seven", "height", "nine" };
        // Cues of the test run, by remaining seconds, as StressTestService speaks them.
        private static readonly Dictionary<int, string> ThreeMinuteTest = new Dictionary<int, string>
        { [150] = "ThirtySecondsLeft", [120] = "OneMinutLeft", [90] = "OneThirtyLeft", [60] = "TwoMinutsLeft", [30] = "TwoThirtyLeft" };
        /// <summary>
        /// Marks of the longer full-speed test; each value is appended to the sixMinutsStress key
        /// prefix.
        /// </summary>
        private static readonly Dictionary<int, string> SixMinuteTest = new Dictionary<int, string>
        { [300] = "OneMinutLeft", [240] = "TwoMinutsLeft", [180] = "ThreeMinutsLeft", [120] = "FourMinutsLeft", [60] = "FiveMinutsLeft", [30] = "FiveThirtyLeft" };
        /// <summary>
        /// Long rest marks in the first test, by remaining seconds; each value is inserted into the
        /// longRest key.
        /// </summary>
        private static readonly Dictionary<int, string> LongRest = new Dictionary<int, string>
        { [150] = "230", [120] = "2", [90] = "130", [60] = "1", [30] = "30" };

        public VoiceInstructionManager(SessionService caller, VoiceManager voiceManager, ResourceManager resourceManager, CultureInfo cultureInfo,
            List<TrainingItemDTO> items, ActivityDTO activity, SettingsApp settings)
        {
            _caller = caller;
            _voiceManager = voiceManager;
            _resourceManager = resourceManager;
            _cultureInfo = cultureInfo;
            _items = items;
            _activity = activity;
            _settings = settings;
        }

        /// <summary>
        /// The list head, or null when the list is null or empty; most public methods return early
        /// on null.
        /// </summary>
        private TrainingItemDTO Current => _items?.FirstOrDefault();
        /// <summary>
        /// Heart rate cues need both the service-wide availability flag and a current reading on
        /// the caller.
        /// </summary>
        private bool HasHeartrate => SessionService._isHeartrateAvailable && _caller._currentHeartrate != null;
        /// <summary>
        /// A missing key gives null from ResourceManager, which interpolates as empty text.
        /// </summary>
        private string S(string key) => _resourceManager.GetString(key, _cultureInfo);

        /// <summary>
        /// Speak goes through VoiceManager.Speak and SpeakNow through SpeakForCountdown; both stay
        /// silent when the Voice setting is off.
        /// </summary>
        private void Speak(string text)
        {
            if (_settings.Voice) _voiceManager.Speak(text);
        }

        private void SpeakNow(string text)
        {
            if (_settings.Voice) _voiceManager.SpeakForCountdown(text);
        }

        // A cue due at `cue` seconds also fires one second later when the timer skipped it.
        private static bool At(int seconds, int cue, bool skipped) => seconds == cue || (skipped && seconds == cue - 1);

        /// <summary>
        /// True every HeartrateTime seconds of elapsed time. A HeartrateTime of -1 or 0 turns it
        /// off, and second 0 never counts. With 30, seconds 30, 60, 90 and so on qualify.
        /// </summary>
        private bool Periodic(int elapsedSeconds) => _settings.HeartrateTime > 0 && elapsedSeconds > 0 && elapsedSeconds % _settings.HeartrateTime == 0;

        /// <summary>
        /// Seconds already run in an item, truncated: a 300 s item with 245.6 s left gives 54.
        /// </summary>
        private static int Elapsed(TrainingItemDTO item, TimeSpan remaining) => (int)(item.Duration - remaining).TotalSeconds;

        /// <summary>
        /// Names only non-zero units, in the order hours, minutes, seconds, and Hours ignores whole
        /// days. 1:05:00 gives the hours and the minutes only, and a zero span gives "0" with the
        /// seconds word.
        /// </summary>
        private string Spoken(TimeSpan t)
        {
            var parts = new List<string>();
            if (t.Hours > 0) parts.Add($"{t.Hours} {S("app-summary-speak-hours")}");
            if (t.Minutes > 0) parts.Add($"{t.Minutes} {S("app-tracking-speak-time2")}");
            if (t.Seconds > 0 || parts.Count == 0) parts.Add($"{t.Seconds} {S("app-training-speak-seconds")}");
            return string.Join(" ", parts);
        }

        /// <summary>
        /// Whole minutes, then seconds: a pace of 5.5 minutes gives 5 and 30. TotalMinutes is
        /// truncated, so a pace over an hour is still spoken in minutes.
        /// </summary>
        private string Pace(TimeSpan pace) => $"{(int)pace.TotalMinutes} {S("app-tracking-speak-pace2")} {pace.Seconds} {S("app-tracking-speak-pace3")}";

        /// <summary>
        /// The label and the spoken duration, then the target speed with one decimal if it is above
        /// 0.1, then the target heart rate if it is positive.
        /// </summary>
        private string Describe(TrainingItemDTO item)
        {
            string text = $"{item.TrainingLabel}, {Spoken(item.Duration)}.";
            if (item.SpeedMax > 0.1) text += $" {item.SpeedMax.ToString("f1", _cultureInfo)} {S("app-freeRunSummary-summaryText4")}";
            if (item.HeartrateMax > 0) text += $" {item.HeartrateMax.ToString("0")} {S("app-tracking-speak-heartrate")}.";
            return text;
        }

        /// <summary>
        /// One divided by the race average speed, read as hours: 12 gives 1/12 h, which is 5
        /// minutes. A speed of zero or below gives zero.
        /// </summary>
        private TimeSpan RaceTargetPace => _caller._raceAverageSpeed > 0 ? TimeSpan.FromHours(1 / _caller._raceAverageSpeed) : TimeSpan.Zero;

        /// <summary>The band each exercise is held to: its maximum heart rate and the 10 bpm under
        /// it, and its target speed within 5 %.</summary>
        public void CalculateIntensityLimits()
        {
            var item = Current;
            // A null item gives both maxima as 0, which turns IntensityCue off. HeartrateMax 160
            // gives 150 to 160; SpeedMax 10 gives 9.5 to 10.5.
            _maxHeartrate = item?.HeartrateMax ?? 0;
            _minHeartrate = _maxHeartrate - 10;
            _maxSpeed = (item?.SpeedMax ?? 0) * 1.05;
            _minSpeed = (item?.SpeedMax ?? 0) * 0.95;
        }

        /// <summary>
        /// Gives heart rate advice when there is a reading and a heart rate target. Otherwise it
        /// gives speed advice from the caller's instant speed, and only outdoors. Above the band
        /// means slow down, below it means speed up, and inside it means good.
        /// </summary>
        private void IntensityCue()
        {
            if (HasHeartrate && _maxHeartrate > 0)
            {
                int heartrate = _caller._currentHeartrate.HeartRate;
                string advice = heartrate > _maxHeartrate ? "app-training-speak-slowDownHeartrate"
                    : heartrate < _minHeartrate ? "app-training-speak-speedUpHeartrate" : "app-training-speak-goodHeartrate";
                Speak($"{heartrate} {S("app-tracking-speak-heartrate")}. {S(advice)}");
            }
            else if (_maxSpeed > 0 && _activity.FieldType == FieldType.Outdoor)
            {
                double speed = _caller._currentInstantSpeed;
                Speak(S(speed > _maxSpeed ? "app-training-speak-slowDownSpeed" : speed < _minSpeed ? "app-training-speak-speedUpSpeed" : "app-training-speak-goodSpeed"));
            }
        }

        public void PresentTestSeance(string firstName)
        {
            Speak($"{S("app-training-speak-welcomeTest1")} {firstName}. {S("app-training-speak-welcomeTest2")}");
        }

        /// <summary>
        /// Limits are refreshed first so that the welcome can quote the first item's heart rate
        /// target.
        /// </summary>
        public void PresentFirstTest()
        {
            CalculateIntensityLimits();
            if (HasHeartrate && _maxHeartrate > 0)
                Speak($"{S("app-stress-welcomeMessage")} {_maxHeartrate.ToString("0")} {S("app-tracking-speak-heartrate")}");
            else
                Speak(S("app-stress-welcomeMessageWithoutHR"));
        }

        public void PresentSeance(string firstName, FieldType fieldType)
        {
            if (Current == null) return;
            // Sum of every item's duration: items of 10, 20 and 5 minutes give 35 minutes.
            var total = TimeSpan.FromSeconds(_items.Sum(i => i.Duration.TotalSeconds));
            Speak($"{S("app-training-speak-welcome1")} {firstName}. {S("app-training-speak-welcome2")} {_items.Count} {S("app-training-speak-welcome3")} {Spoken(total)}.");
            Speak($"{S("app-training-speak-welcomeNormal1")} {Describe(Current)} {S(fieldType == FieldType.Indoor ? "app-training-speak-welcomeNormal2Indoor" : "app-training-speak-welcomeNormal2")}");
        }

        public void PresentRace(string firstName)
        {
            Speak($"{S("app-race-welcome")} {firstName}. {S("app-race-pace")} {Pace(RaceTargetPace)} {S("app-raceHeating-part1")}");
        }

        /// <summary>
        /// The first test and the race warm-up have their own openings; every other session
        /// describes the first item.
        /// </summary>
        public void StartTraining()
        {
            var item = Current;
            if (item == null) return;
            if (_activity.ActivityType == ActivityType.RunningTrainingFirstTest)
                Speak(S("app-letsGo"));
            else if (_activity.ActivityType == ActivityType.RunningRace)
                Speak($"{S("app-raceHeating-part2")} {Spoken(item.Duration)} {S("app-raceHeating-part3")} {_caller._warmupSpeed.ToString("f1", _cultureInfo)} {S("app-freeRunSummary-summaryText4")}");
            else
                Speak($"{S("app-letsGo")}. {Describe(item)}");
        }

        public void LetsGoRace()
        {
            // Resets the kilometre counters, so NewKm measures the next split from zero distance
            // and zero time.
            _lastKm = 0;
            _lastKmDuration = TimeSpan.Zero;
            Speak(S("app-race-letsGo"));
        }

        public void PresentRealRace()
        {
            Speak($"{S("app-raceHeating-part4")} {S("app-race-pace")} {Pace(RaceTargetPace)}");
        }

        public void TerminateRaceFeedback()
        {
            // The gap against the prediction is spoken as an absolute value. A negative gap picks
            // endRacePart3, anything else endRacePart4: 50 min against a 52 min prediction gives
            // "2 minutes" with Part3.
            string text = $"{S("app-race-endRacePart1")} {_activity.TotalDistance.ToString("f2", _cultureInfo)} {S("app-race-endRacePart2")} {Spoken(_activity.TotalDuration)}.";
            if (_caller._predictionTime > TimeSpan.Zero)
            {
                var gap = _activity.TotalDuration - _caller._predictionTime;
                text += $" {Spoken(gap.Duration())} {S(gap < TimeSpan.Zero ? "app-race-endRacePart3" : "app-race-endRacePart4")}";
            }
            Speak($"{text} {S("app-race-endRacePart5")}");
        }

        public void Countdown(int seconds)
        {
            SpeakNow(seconds.ToString());
        }

        public void StartingTest()
        {
            SpeakNow(S("app-stress-speak-letsGoHeat"));
        }

        /// <summary>
        /// Speaks at most one cue per tick, in this order: the 20 s announcement of the next item
        /// (only for items over 30 s), then 10 s, then 5 s, then the periodic intensity cue while
        /// more than 20 s remain. With skippedSecond, the 10 s cue can also fire at 9 s.
        /// </summary>
        public void HandleTrainingTime(TimeSpan remaining, bool skippedSecond, string firstName)
        {
            var item = Current;
            int s = (int)remaining.TotalSeconds;
            if (item == null || s <= 0) return;
            if (item.Duration.TotalSeconds > 30 && At(s, 20, skippedSecond))
            {
                // With no second item, the current one is the last, so the end of the session is
                // announced instead.
                var next = _items.ElementAtOrDefault(1);
                Speak(next == null ? $"{firstName}, {S("app-training-speak-SeanceEndTwentySeconds")}"
                    : $"{S("app-training-speak-inTwentySecondsWillHave")} {Describe(next)}");
            }
            else if (At(s, 10, skippedSecond))
                Speak(S("app-training-speak-10SecondsLeft"));
            else if (At(s, 5, skippedSecond))
                Speak(S("app-training-speak-5SecondsLeft"));
            else if (s > 20 && Periodic(Elapsed(item, remaining)))
                IntensityCue();
        }

        public void SwitchExercise(string firstName)
        {
            var item = Current;
            if (item == null) return;
            // A non-VMA item ends the interval block.
            if (!item.IsVMA) _fractionned = false;
            // Recovery items, and interval rests with neither a speed nor a heart rate target, get
            // short cues. Every other item is described in full.
            if (item.IsRegen)
                Speak($"{firstName}, {S("app-training-speak-regen1")} {Spoken(item.Duration)}. {S("app-training-speak-regen2")}");
            else if (item.IsFractionned && item.SpeedMax <= 0.1 && item.HeartrateMax <= 0)
                Speak($"{S("app-training-speak-fractionnedRest")} {Spoken(item.Duration)}.");
            else
            {
                Speak($"{S("app-training-speak-NextExercise")} {Describe(item)}");
                // During intervals, an active item also gets the number of active VMA items left
                // in the list, itself included.
                if (_fractionned && item.IsActif)
                    Speak($"{_items.Count(i => i.IsVMA && i.IsActif)} {S("app-training-speak-xAccelerationsRemaining")}");
            }
        }

        public void HandleFirstTestInstructions(TimeSpan remaining)
        {
            var item = Current;
            int s = (int)remaining.TotalSeconds;
            if (item == null || s <= 0) return;
            // A scheduled cue comes before the periodic intensity cue, which only runs during the
            // warm-up.
            string text = FirstTestCue(item, s);
            if (text != null)
                Speak(text);
            else if (item.TrainingItemType == ExerciseType.Warmup && Periodic(Elapsed(item, remaining)))
                IntensityCue();
        }

        private string FirstTestCue(TrainingItemDTO item, int s)
        {
            switch (item.TrainingItemType)
            {
                case ExerciseType.Warmup:
                    // Warm-up cues fall at 30 s and at each whole minute up to nine: 240 s gives
                    // MinuteWords[3]. With a heart rate reading, the Heartrate variant of the key
                    // is followed by the current bpm.
                    if (s == 30 || (s % 60 == 0 && s <= 540))
                    {
                        string key = s == 30 ? "app-stress-speak-thirtySecondsLeft" : $"app-stress-speak-{MinuteWords[s / 60 - 1]}MinutLeft";
                        return HasHeartrate ? $"{S(key + "Heartrate")} {_caller._currentHeartrate.HeartRate}" : S(key);
                    }
                    return s == 20 ? S("app-stress-speak-twentySecondsLeft") : null;
                case ExerciseType.FullSpeed:
                    // Tests of three minutes or less use the three-minute marks; longer ones use
                    // the six-minute marks.
                    var marks = item.Duration.TotalMinutes <= 3 ? ThreeMinuteTest : SixMinuteTest;
                    string prefix = item.Duration.TotalMinutes <= 3 ? "app-stress-speak-threeMinutsStress" : "app-stress-speak-sixMinutsStress";
                    return marks.TryGetValue(s, out var mark) ? S(prefix + mark) : null;
                case ExerciseType.LongRest:
                    // The last five seconds of a long rest are counted aloud as numbers.
                    if (s <= 5) return s.ToString();
                    return LongRest.TryGetValue(s, out var rest) ? S($"app-stress-speak-longRest-{rest}remaining") : null;
                case ExerciseType.RunningRegeneration:
                    // A fixed cue at 595 s, then one at each whole minute up to nine.
                    if (s == 595) return S("app-stress-speak-regen-955remaining");
                    return s % 60 == 0 && s <= 540 ? S($"app-stress-speak-regen-{s / 60}remaining") : null;
                case ExerciseType.Resting:
                    var next = _items.ElementAtOrDefault(1)?.TrainingItemType;
                    // Twelve seconds before a Resting item ends, the next item is announced if it
                    // is butt kicks or sprints, once per type per instance.
                    if (s == 12 && (next == ExerciseType.Buttkick || next == ExerciseType.Sprint) && _announced.Add(next.Value))
                        return S(next == ExerciseType.Buttkick ? "app-stress-speak-annouceHeels" : "app-stress-speak-annouceSprints");
                    return null;
            }
            return null;
        }

        public void SwitchFirstTestExercise()
        {
            // Limits are refreshed for the new head; types without a key stay silent.
            CalculateIntensityLimits();
            var item = Current;
            if (item == null) return;
            string key = null;
            switch (item.TrainingItemType)
            {
                case ExerciseType.KneeUps: key = "app-stress-speak-letsGoKnees"; break;
                case ExerciseType.Buttkick: key = "app-stress-speak-letsGoHeels"; break;
                case ExerciseType.Sprint: key = "app-stress-speak-letsGoSprint"; break;
                case ExerciseType.Resting: key = "app-stress-speak-letsGoWalk"; break;
                case ExerciseType.LongRest: key = "app-stress-speak-letsGoRest"; break;
                case ExerciseType.FullSpeed: key = item.Duration.TotalMinutes <= 3 ? "app-stress-speak-letsGo3min" : "app-stress-speak-letsGo6min"; break;
                case ExerciseType.RunningRegeneration: key = "app-stress-speak-endTest"; break;
            }
            if (key != null) Speak(S(key));
        }

        public void HandleRaceHeatingInstructions(TimeSpan remaining)
        {
            var item = Current;
            int s = (int)remaining.TotalSeconds;
            if (item == null || s <= 0) return;
            string text = null;
            // Warm-up: minute marks up to nine, plus the 20 s mark. Long rest: minute marks up to
            // four. Otherwise the warm-up falls back to the periodic intensity cue.
            if (item.TrainingItemType == ExerciseType.Warmup)
                text = s % 60 == 0 && s <= 540 ? S($"app-raceHeating-{s / 60}minRemainingHeating") : s == 20 ? S("app-raceHeating-20secRemainingHeating") : null;
            else if (item.TrainingItemType == ExerciseType.LongRest && s % 60 == 0 && s <= 240)
                text = S($"app-raceHeating-{s / 60}minRemainingLongRest");
            if (text != null)
                Speak(text);
            else if (item.TrainingItemType == ExerciseType.Warmup && Periodic(Elapsed(item, remaining)))
                IntensityCue();
        }

        public void HandleRaceHeatingExerciseSwitch()
        {
            CalculateIntensityLimits();
            var item = Current;
            if (item == null) return;
            // Sprint and long rest have their own cues; every other type gets the walk cue.
            Speak(S(item.TrainingItemType == ExerciseType.Sprint ? "app-stress-speak-letsGoSprint"
                : item.TrainingItemType == ExerciseType.LongRest ? "app-raceHeating-beforeLongRest" : "app-stress-speak-letsGoWalk"));
        }

        // Free sessions and the race call on every timer tick with the total time; each second
        // is handled once.
        private bool NewSecond(int s)
        {
            // Zero, negative and repeated seconds are rejected: ticks at 59.2 s and 59.8 s both
            // give 59, and only the first passes.
            if (s <= 0 || s == _lastSecond) return false;
            _lastSecond = s;
            return true;
        }

        public void HandleFreeSessionInstructions(TimeSpan time)
        {
            int s = (int)time.TotalSeconds;
            if (!NewSecond(s)) return;
            // Every DurationTime minutes the elapsed time is spoken with a phrase that depends on
            // the activity type. At other seconds the periodic heart rate is read. With
            // DurationTime 5 and HeartrateTime 30, second 300 speaks only the time.
            if (_settings.DurationTime > 0 && s % (_settings.DurationTime * 60) == 0)
            {
                string since;
                switch (_activity.ActivityType)
                {
                    case ActivityType.Running: since = "app-tracking-speak-time1"; break;
                    case ActivityType.Cycling: since = "app-tracking-youBikeSince"; break;
                    case ActivityType.Walking: since = "app-tracking-youWalkSince"; break;
                    default: since = "app-tracking-yourAreActiveSince"; break;
                }
                Speak($"{S(since)} {(int)time.TotalMinutes} {S("app-tracking-speak-time2")}");
            }
            else if (HasHeartrate && Periodic(s))
                Speak($"{_caller._currentHeartrate.HeartRate} {S("app-tracking-speak-heartrate")}");
        }

        public void HandleRealRaceVoiceInstructions(TimeSpan time, string firstName)
        {
            int s = (int)time.TotalSeconds;
            if (!NewSecond(s)) return;
            double distance = _activity.TotalDistance, race = _caller._raceDistance;
            // The last kilometre is checked first and only for races over 1 km. For 10 km, the 80
            // % cue comes at 8 km and the last-kilometre cue at 9 km. For 5 km both fall at 4 km,
            // so only the last-kilometre cue is spoken.
            if (race > 1 && !_lastKmSaid && distance >= race - 1)
            {
                _lastKmSaid = _eightyPercentSaid = true;
                Speak($"{firstName}, {S("app-race-lastKm")}");
            }
            else if (race > 0 && !_eightyPercentSaid && distance >= race * 0.8)
            {
                _eightyPercentSaid = true;
                Speak($"{firstName}, {S("app-race-80percent")}");
            }
            else if (HasHeartrate && Periodic(s))
                Speak($"{_caller._currentHeartrate.HeartRate} {S("app-tracking-speak-heartrate")}");
        }

        // True once per new whole kilometre; `split` is the time per km since the last one.
        private bool NewKm(out TimeSpan split)
        {
            // Counts whole kilometres, truncated. When several pass between calls, the time since
            // the last announced one is shared evenly: 2 km in 11 min gives 5:30 each.
            int km = (int)_activity.TotalDistance;
            split = TimeSpan.Zero;
            if (km <= _lastKm) return false;
            split = TimeSpan.FromTicks((_activity.TotalDuration - _lastKmDuration).Ticks / (km - _lastKm));
            _lastKm = km;
            _lastKmDuration = _activity.TotalDuration;
            return true;
        }

        /// <summary>
        /// Distance per hour from the totals; zero before any time has passed.
        /// </summary>
        private double AverageSpeed => _activity.TotalDuration.TotalHours > 0 ? _activity.TotalDistance / _activity.TotalDuration.TotalHours : 0;

        public void UpdateLastKmFeedback()
        {
            // NewKm runs before the setting is checked, so the counters stay current even while
            // the cue is off.
            if (NewKm(out _) && _settings.DistanceAndPace) Speak(KmCue());
        }

        public void UpdateLastKmFeedbackFreeSession() => UpdateLastKmFeedback();

        private string KmCue()
        {
            // Cycling gets the distance and the average speed with one decimal. Other types get
            // the average pace over the whole activity: 5 km in 27:30 gives 5.5 min, spoken as 5
            // and 30.
            if (_activity.ActivityType == ActivityType.Cycling || _activity.ActivityType == ActivityType.CyclingTraining)
                return $"{_lastKm} {S("app-speak-training-averageDistance")} {AverageSpeed.ToString("f1", _cultureInfo)} {S("app-freeRunSummary-summaryText4")}";
            return $"{_lastKm} {S("app-tracking-speak-pace1")} {Pace(TimeSpan.FromMinutes(_activity.TotalDuration.TotalMinutes / _activity.TotalDistance))}";
        }

        public void UpdateLastKmRaceFeedback()
        {
            // Speaks the split pace, then compares the average speed with the target within ±2 %.
            // With a target of 12, speeds below 11.76 pick speedBadSpeed, above 12.24
            // speedContinue, and in between speedNiceTempo.
            if (!NewKm(out var split)) return;
            string text = $"{_lastKm} {S("app-race-speedPart1")} {Pace(split)}";
            double target = _caller._raceAverageSpeed, speed = AverageSpeed;
            if (target > 0 && speed > 0)
            {
                text += " " + S(speed < target * 0.98 ? "app-race-speedBadSpeed" : speed > target * 1.02 ? "app-race-speedContinue" : "app-race-speedNiceTempo");
                // The prediction is the time so far plus the remaining distance at the current
                // average: 4 km of a 10 km race in 20 min (12/h) gives 20 min + 0.5 h = 50 min.
                if (_caller._raceDistance > _activity.TotalDistance)
                    text += $" {S("app-race-newPrediction")} {Spoken(_activity.TotalDuration + TimeSpan.FromHours((_caller._raceDistance - _activity.TotalDistance) / speed))}.";
            }
            Speak(text);
        }

        public void HrLost()
        {
            Speak(S("app-speak-hrLost"));
        }
    }
}
