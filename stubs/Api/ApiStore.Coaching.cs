// Replacement of the app's backend web service: fit point tables and rankings, coaching plans built
// from the requirements sent, and race predictions from the user's test.
using System;
using System.Collections.Generic;
using System.Linq;
using DrariZo.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace LanneTra.Api
{
    public partial class ApiStore
    {
        /// <summary>Changes whenever the tables below change, so the app downloads them again.</summary>
        public const string FitTablesVersion = "1";

        /// <summary>Points per activity: tests and races 50, any other activity 30; sharing 5.</summary>
        public static List<FitPointsDistributionDTO> Distribution() => Enum.GetValues<ActivityType>().Select(t => new FitPointsDistributionDTO
        {
            ActivityType = t,
            FitPoints = t.ToString().Contains("Test") || t.ToString().Contains("Race") ? 50 : 30,
            ShareFitPoints = 5,
        }).ToList();

        /// <summary>One point for each unit of a bonus event (a minute, 50 kcal, 1000 steps, ...).</summary>
        public static List<BonusFitPointsDistributionDTO> Bonus() => Enum.GetValues<FitBonusEvent>().Select(e => new BonusFitPointsDistributionDTO { BonusEvent = e, FitPoints = 1 }).ToList();

        static readonly int[] RankThresholds = { 0, 500, 1500, 3500, 7000, 12000, 20000 };

        public static List<FitRankDTO> Ranks() => Enum.GetValues<FitRank>().Select((r, i) => new FitRankDTO
        {
            FitRank = r,
            FitRankLabel = r.ToString(),
            MinimumFitPoints = i < RankThresholds.Length ? RankThresholds[i] : RankThresholds.Last() * (i - RankThresholds.Length + 2),
        }).ToList();

        public static FitRank RankOf(int points) => Ranks().Last(r => r.MinimumFitPoints <= points).FitRank;

        static int Table(ActivityType type) => Distribution().FirstOrDefault(d => d.ActivityType == type)?.FitPoints ?? 0;
        static int Bonus(FitBonusEvent e) => Bonus().FirstOrDefault(b => b.BonusEvent == e)?.FitPoints ?? 0;

        /// <summary>The points the app gives an activity at the end of a session (its FitManager's rules, on
        /// these tables): none when another activity of the hour earned points; free sessions and sessions
        /// outside the plan earn by the minute, plan sessions, the month's first tests and races their type's
        /// points; indoor needs a heart rate; bonuses for each 50 kcal, each 3 km cycled and a better MAS.</summary>
        int FitsFor(Account account, ActivityDTO a)
        {
            if (account.Activities.Any(o => o.StartTime > a.StartTime.AddHours(-1) && o.SessionFitPoints > 0)) return 0;
            bool cycling = a.ActivityType == ActivityType.Cycling || a.ActivityType == ActivityType.CyclingTraining;
            double low = cycling ? 8 : 2, high = cycling ? 40 : a.ActivityType == ActivityType.Walking ? 10 : 22;
            bool speed = a.AverageSpeed >= low && a.AverageSpeed <= high, minutes = a.TotalDuration >= TimeSpan.FromMinutes(cycling ? 20 : 10);
            bool field = a.FieldType == FieldType.Outdoor || a.FieldType == FieldType.Indoor && a.HeartRates != null && a.HeartRates.Count > 20;
            // This one included, as the app counts it once stored.
            int month = 1 + account.Activities.Count(o => o.StartTime > a.StartTime.AddDays(-30) && o.SessionFitPoints > 0 && o.ActivityType == a.ActivityType);
            bool? byType = null; // true: the type's points, false: by the minute, null: none
            switch (a.ActivityType)
            {
                case ActivityType.Running: case ActivityType.Cycling: case ActivityType.Walking: case ActivityType.Elliptical:
                    if (minutes && speed && field) byType = false;
                    break;
                case ActivityType.RunningTraining: case ActivityType.CyclingTraining: case ActivityType.EllipticalTraining:
                    if (a.TrainingId != 0 && speed && field) byType = true;
                    else if (a.TrainingId == 0 && minutes && a.AverageSpeed > low && a.AverageSpeed < high && field) byType = false;
                    break;
                case ActivityType.RunningTrainingFirstTest:
                    if (a.Laps != null && a.Laps.Count >= 20 && a.Laps[19].AverageSpeed >= 2 && a.Laps[19].AverageSpeed <= 22) byType = month <= 1;
                    else if (speed && minutes) byType = false;
                    break;
                case ActivityType.RunningTrainingTest:
                case ActivityType.RunningRace:
                    bool done = a.ActivityType == ActivityType.RunningRace ? a.TotalDistance >= a.RaceDistance * 0.9 : a.TotalDuration >= TimeSpan.FromMinutes(30);
                    if (done && speed) byType = month <= 2;
                    else if (speed && minutes) byType = false;
                    break;
            }
            if (byType == null) return 0;
            int fits, time = (int)a.TotalDuration.TotalMinutes;
            if (byType == true)
                fits = Table(a.ActivityType) + (a.ActivityType == ActivityType.RunningTrainingTest && a.Laps != null && a.Laps.Count >= 5 && a.Laps[4].AverageSpeed - account.Profile.VMA > 0.1 ? Bonus(FitBonusEvent.BetterMAS) : 0);
            else
            {
                var row = a.ActivityType == ActivityType.Cycling || a.ActivityType == ActivityType.Walking || a.ActivityType == ActivityType.Elliptical ? a.ActivityType : ActivityType.Running;
                fits = time > 100 ? Table(row) : time * Bonus(FitBonusEvent.RunningMinute);
            }
            if (a.KiloCalories >= 50) fits += (int)a.KiloCalories / 50 * Bonus(FitBonusEvent.KCAL);
            if (cycling) fits += (int)a.TotalDistance / 3 * Bonus(FitBonusEvent.Cycling3Km);
            return fits;
        }

        void Award(Account account, int points)
        {
            if (points > 0) account.Fits.Add(new FitEntry { Date = DateTime.Now, Points = points });
        }

        public void AddSteps(Account account, int steps)
        {
            account.Steps += Math.Max(0, steps);
            Award(account, steps / 1000 * Bonus(FitBonusEvent.Step) + (steps >= 7000 ? Bonus(FitBonusEvent.Steps10K) : 0));
        }

        static int FitsOf(Account account, DateTime? since) => account.Fits.Where(f => since == null || f.Date >= since).Sum(f => f.Points);

        public static string NameOf(Account account) =>
            account.Profile.PublicUsername ?? account.Profile.FirstName ?? account.Profile.Email.Split('@')[0];

        /// <summary>Every user by points (all time, or since a date), best first.</summary>
        public List<CommunityUserDTO> Ranking(Account me, DateTime? since) =>
            Accounts.OrderByDescending(a => FitsOf(a, since)).Select((a, i) => new CommunityUserDTO
            {
                Id = a.Profile.Id, Username = NameOf(a), Fits = FitsOf(a, since), FitRank = RankOf(FitsOf(a, null)), Position = i + 1, IsCurrentUser = a == me ? 1 : 0,
            }).ToList();

        /// <summary>The users of the caller's business by points; none when the caller has no business.</summary>
        public List<BusinessUserDTO> BusinessRanking(Account me) =>
            Accounts.Where(a => me.Profile.BusinessName != null && a.Profile.BusinessName == me.Profile.BusinessName)
                .OrderByDescending(a => FitsOf(a, null)).Select((a, i) => new BusinessUserDTO
                {
                    Username = NameOf(a), Fits = FitsOf(a, null), Steps = a.Steps, Team = a.Profile.BusinessTeamName, Position = i + 1, IsCurrentUser = a == me ? 1 : 0,
                }).ToList();

        // Training zones: speed as a share of the maximal aerobic speed (MAS), heart rate as a share of the heart rate at MAS.
        static readonly (ExerciseType Type, double Speed, double Heart)[] Zones =
        {
            (ExerciseType.Warmup, .60, .75), (ExerciseType.RunningRegeneration, .55, .70), (ExerciseType.RunningEndurance1, .65, .80),
            (ExerciseType.RunningEndurance2, .75, .87), (ExerciseType.RunningEndurance31, .85, .93), (ExerciseType.RunningEndurance32, .90, .96),
            (ExerciseType.RunningVMATraining, 1.0, 1.0),
        };

        // The main part of the week's sessions, in turn.
        static readonly ExerciseType[] Rotation =
        {
            ExerciseType.RunningEndurance1, ExerciseType.RunningVMATraining, ExerciseType.RunningEndurance2,
            ExerciseType.RunningEndurance31, ExerciseType.RunningEndurance1, ExerciseType.RunningEndurance32,
        };

        /// <summary>Builds the plan: one week per week until EndsOn (12 weeks when none is ahead), one session per
        /// entry of UserAvailability (its minutes, 45 when 0), paces and heart rates from the test. The test
        /// distance is run in 6 minutes, so MAS (km/h) is ten times it; every fourth week is easier.</summary>
        public void GeneratePlan(Account account, CoachingPlanRequirementsDTO r)
        {
            var today = DateTime.Now.Date;
            int weeks = r.EndsOn.Date > today ? (int)Math.Ceiling((r.EndsOn.Date - today).TotalDays / 7) : 12;
            var sessions = r.UserAvailability != null && r.UserAvailability.Length > 0 ? r.UserAvailability : new[] { 0, 0, 0 };
            double mas = r.TestDistance * 10, heartAtMas = r.TestAverageHeartRate > 0 ? r.TestAverageHeartRate : r.TestMaximumHeartRate;
            var properties = Zones.Select(z => new ExercisePropertiesDTO { Id = NextId(), ExerciseType = z.Type, Speed = Math.Round(mas * z.Speed, 1), HeartRate = Math.Round(heartAtMas * z.Heart) }).ToList();
            var trainings = new List<TrainingDTO>();
            for (int week = 1; week <= Math.Min(weeks, 52); week++)
                for (int i = 0; i < sessions.Length; i++)
                {
                    int minutes = sessions[i] > 0 ? sessions[i] : 45, warmup = Math.Min(10, minutes / 4), cooldown = Math.Min(5, minutes / 6);
                    var main = week % 4 == 0 ? ExerciseType.RunningEndurance1 : Rotation[i % Rotation.Length];
                    int mainMinutes = minutes - warmup - cooldown;
                    Func<ExerciseType, int, int, int, ExerciseDTO> exercise = (type, length, reps, sets) => new ExerciseDTO
                    { ExerciseType = type, Duration = TimeSpan.FromMinutes(length), Repetitions = reps, Sets = sets, Speed = properties.First(p => p.ExerciseType == type).Speed };
                    trainings.Add(new TrainingDTO
                    {
                        Id = NextId(), TrainingWeekNumber = week, TrainingDayOfWeekNumber = 1 + i * 7 / sessions.Length,
                        TrainingDuration = TimeSpan.FromMinutes(minutes),
                        Exercises = new List<ExerciseDTO>
                        {
                            exercise(ExerciseType.Warmup, warmup, 1, 1),
                            main == ExerciseType.RunningVMATraining ? exercise(main, mainMinutes, 5 + (week - 1) % 4, mainMinutes >= 20 ? 2 : 1) : exercise(main, mainMinutes, 1, 1),
                            exercise(ExerciseType.RunningRegeneration, cooldown, 1, 1),
                        },
                    });
                }
            // A challenge's weeks count down to it in week 24 of six four-week months (as the app shows them).
            bool challenge = r.CoachingPlanGoal != CoachingPlanGoal.RunningImprovement && r.CoachingPlanGoal != CoachingPlanGoal._21_5;
            account.Plan = new Plan { Id = NextId(), StartsOn = today, Goal = r.CoachingPlanGoal, Trainings = trainings, Properties = properties, WeeksBefore = challenge ? Math.Max(0, 24 - Math.Min(weeks, 52)) : 0 };
            account.LastRequirements = r;
            if (r.TestDistance > 0) account.Profile.VMA = mas;
        }

        /// <summary>The current month of the plan (its weeks numbered 1 to 4), or null without a plan. Months hold four
        /// weeks, counted from WeeksBefore weeks before the plan's start.</summary>
        public static SubCycleDTO SubCycle(Account account)
        {
            var plan = account.Plan;
            if (plan == null) return null;
            int before = plan.WeeksBefore;
            int last = (plan.Trainings.Max(t => t.TrainingWeekNumber) + before - 1) / 4;
            int block = Math.Clamp(((DateTime.Now.Date - plan.StartsOn).Days / 7 + before) / 4, before / 4, last);
            var trainings = Clone(plan.Trainings.Where(t => (t.TrainingWeekNumber + before - 1) / 4 == block).ToList());
            trainings.ForEach(t => t.TrainingWeekNumber = (t.TrainingWeekNumber + before - 1) % 4 + 1);
            return new SubCycleDTO
            {
                Id = plan.Id, Trainings = trainings, ExercisesProperties = Clone(plan.Properties), MonthNumber = block + 1,
                ExpirationDate = plan.StartsOn.AddDays(7 * (4 * (block + 1) - before)), CoachingPlanGoal = plan.Goal,
            };
        }

        /// <summary>Race times from the user's last test (else the MAS of the profile) by Riegel's rule
        /// T = t0 (d / d0)^k from the 6-minute test; k is 1.06 for an experienced runner and 1.10 for a beginner.</summary>
        public static PerformancePredictionDTO Prediction(Account account)
        {
            double km = account.LastRequirements?.TestDistance > 0 ? account.LastRequirements.TestDistance : account.Profile.VMA / 10;
            if (km <= 0) return null;
            Func<double, double, TimeSpan> time = (distance, k) => TimeSpan.FromSeconds(Math.Round(360 * Math.Pow(distance / km, k)));
            var begin = account.Plan?.StartsOn ?? DateTime.Now.Date;
            return new PerformancePredictionDTO
            {
                BeginDate = begin, EndDate = account.LastRequirements?.EndsOn > begin ? account.LastRequirements.EndsOn : begin.AddDays(84),
                FiveKmBeginnerTime = time(5, 1.10), FiveKmExperiencedTime = time(5, 1.06),
                TenKmBeginnerTime = time(10, 1.10), TenKmExperiencedTime = time(10, 1.06),
                HalfMarathonBeginnerTime = time(21.0975, 1.10), HalfMarathonExperiencedTime = time(21.0975, 1.06),
                MarathonBeginnerTime = time(42.195, 1.10), MarathonExperiencedTime = time(42.195, 1.06),
            };
        }
    }
}
