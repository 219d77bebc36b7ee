/*
 * Works out the fit points an activity earns and returns them as a map from bonus or activity-type
 * name to points. GetFits first refuses an activity when the storage lookup finds another activity
 * in the same hour. Otherwise it dispatches on the activity type to a check method, which tests
 * duration, speed, heart-rate sample count or distance thresholds. When the checks pass,
 * GetFitsForActivityType awards either the type's fixed points or per-minute points. When they
 * fail, a reason key is written to ReasonNoFits. The point tables are loaded in the constructor
 * and shared by every call, and _pointsDictionary is the shared result that the private methods
 * fill.
 */
using Android.Content;
using Lannetra.Droid.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneTra.Droid.Services
{




    public class FitManager
    {
        LocalStorageManager _storageManager;
        /// <summary>
        /// Replaced at the start of each GetFits call and filled by GetFitsForActivityType; the
        /// returned reference is this same object.
        /// </summary>
        Dictionary<string, int> _pointsDictionary;
        List<FitPointsDistributionModel> _distribution;
        List<BonusFitPointsDistributionDTO> _bonusDistribution;
        /// <summary>
        /// Written only when an activity earns nothing. GetFits never clears it, so after a
        /// successful call it still holds whatever reason an earlier call set.
        /// </summary>
        public string ReasonNoFits;
        Context _context;
        public FitManager(Context context)
        {
            _context = context;
            _storageManager = new LocalStorageManager();
            _pointsDictionary = new Dictionary<string, int>();
            // Both point tables are read once here and reused by every GetFits call on this
            // instance.
            _distribution = FitStorageManager.GetAllFitPointsDistribution();
            _bonusDistribution = FitStorageManager.GetAllBonusFitPointsDistribution();
        }

        /*
         * Cette fonction renvoie le nombre de fits généré à partir d'une activité (et les bonus)
         * @params : ActivityDTO 
         * @return : nombre de fits
         * 
         *10/04/2018 : Protection du code fit contre les activités foireuses
         */
        public Dictionary<string, int> GetFits(ActivityDTO activityDTO)
        {
            _pointsDictionary = new Dictionary<string, int>();
            // A null activityDTO counts nothing here and reaches the else branch.
            int lastHourActivityCount = activityDTO == null ? 0 : _storageManager.CountLastHourFitActivities(activityDTO.StartTime, _context);

          
            // Any nonzero count from the storage lookup makes the activity earn nothing, whatever
            // its type.
            if (activityDTO != null && lastHourActivityCount ==0)
            {
                switch (activityDTO.ActivityType)
                {
                    case ActivityType.Running:
                    case ActivityType.Cycling:
                    case ActivityType.Walking:
                    case ActivityType.Elliptical:

                       
                            CheckAndGetFitsForFreeActivity(activityDTO);
                        break;
                    case ActivityType.RunningTraining:
                    case ActivityType.CyclingTraining:
                    case ActivityType.WalkingTraining:
                    case ActivityType.EllipticalTraining:

                           CheckAndGetFitsForTrainingActivity(activityDTO);
                        break;
                    case ActivityType.RunningTrainingFirstTest:

                           CheckAndGetFitsForGenerationTestActivity(activityDTO);
                        break;
                    case ActivityType.RunningTrainingTest:

                           CheckAndGetFitsForCalibrationTestActivity(activityDTO);
                        break;
                    case ActivityType.RunningRace:

                           CheckAndGetFitsForRaceActivity(activityDTO);
                        break;
                    // Types not listed above leave the dictionary empty and leave ReasonNoFits
                    // unchanged.
                    default:

                        break;
                }
            }
            else
            {
                // Also reached for a null activity, so null and same-hour activities report the
                // same reason.
                ReasonNoFits = "app_noFitReason_sameHour";
            }


          

            // Each call builds a new dictionary, so earlier results are not carried over.
            return _pointsDictionary;
        }

       


        /**************************************
         * Calcul des fits pour les activités libres
         * ***********************************/
        private void CheckAndGetFitsForFreeActivity(ActivityDTO activity)
        {
            // Each free type has its own minimum duration and inclusive speed range. For example,
            // Walking for 12 minutes at 6 passes, but Cycling for 15 minutes at 25 fails on
            // duration because cycling needs 20 minutes.
            if ((activity.ActivityType == ActivityType.Running 
                && activity.TotalDuration >= TimeSpan.FromMinutes(10) 
                && activity.AverageSpeed >= 2 
                && activity.AverageSpeed <= 22)
                || (activity.ActivityType == ActivityType.Walking
                && activity.TotalDuration >= TimeSpan.FromMinutes(10)
                    && activity.AverageSpeed >= 2
                    && activity.AverageSpeed <= 10)
                || (activity.ActivityType == ActivityType.Cycling
                    && activity.TotalDuration >= TimeSpan.FromMinutes(20)
                        && activity.AverageSpeed >= 8
                        && activity.AverageSpeed <= 40)
                  || (activity.ActivityType == ActivityType.Elliptical
                    && activity.TotalDuration >= TimeSpan.FromMinutes(10)
                        && activity.AverageSpeed >= 2
                        && activity.AverageSpeed <= 22)
                )
            {
                //Cas free outdoor OU FreeTreadmill avec BPM
                if (activity.FieldType == FieldType.Outdoor
                    || (activity.FieldType == FieldType.Indoor && activity.HeartRates != null && activity.HeartRates.Count > 20))
                {
                    // With no override, GetFitsForActivityType takes its time-based branch for
                    // these four free types.
                    GetFitsForActivityType(activity);
                }
                else
                {
                    // Reached for Indoor with 20 or fewer heart-rate samples, and for any
                    // FieldType other than Outdoor or Indoor.
                    ReasonNoFits = "app_noFitReason_indoorNoBpm";
                }
            }
            else
            {
                ReasonNoFits = "app_noFitReason_freeSessionCondition";
            }

        }

        /**************************************
         * Calcul des fits pour les activités program
         * ***********************************/
        private void CheckAndGetFitsForTrainingActivity(ActivityDTO activity)
        {
            // With a TrainingId set, only the speed range is checked and duration is ignored.
            // WalkingTraining matches neither this branch nor the next one, so it always ends with
            // the TrainingCondition reason.
            if ((activity.ActivityType == ActivityType.RunningTraining && activity.TrainingId != 0 && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22) 
                || (activity.ActivityType == ActivityType.EllipticalTraining && activity.TrainingId != 0 && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22)
                || (activity.ActivityType == ActivityType.CyclingTraining && activity.TrainingId != 0 && activity.AverageSpeed >= 8 && activity.AverageSpeed <= 40))
            {
               
                    //Cas Training outdoor OU IndoorTrining avec BPM
                    if (activity.FieldType == FieldType.Outdoor || activity.FieldType == FieldType.Indoor && activity.HeartRates != null && activity.HeartRates.Count > 20)
                    {
                        // No override here, so the fixed points for this training type are
                        // awarded.
                        GetFitsForActivityType(activity);
                    }
                else
                {
                    ReasonNoFits = "app_noFitReason_indoorNoBpm";
                }
            }
            //Condition programme FORFREEFIT(trainingID = 0); 10' mini à plus de 2km/h
            else if((activity.ActivityType == ActivityType.RunningTraining && activity.TrainingId == 0 && activity.TotalDuration >= TimeSpan.FromMinutes(10) && activity.AverageSpeed > 2 && activity.AverageSpeed < 22)
                || (activity.ActivityType == ActivityType.EllipticalTraining && activity.TrainingId == 0 && activity.TotalDuration >= TimeSpan.FromMinutes(10) && activity.AverageSpeed > 2 && activity.AverageSpeed < 22)
                || (activity.ActivityType == ActivityType.CyclingTraining && activity.TrainingId == 0 && activity.TotalDuration >=  TimeSpan.FromMinutes(20) && activity.AverageSpeed > 8 && activity.AverageSpeed < 40))
            {
                //Cas FreeTreadmill avec BPM
                if (activity.FieldType == FieldType.Outdoor || activity.FieldType == FieldType.Indoor && activity.HeartRates != null && activity.HeartRates.Count > 20)
                {
                     // An override of 0 makes the time-based branch look up the distribution row
                     // whose ActivityType converts to 0.
                     GetFitsForActivityType(activity, 0);
                }
                else
                {
                    ReasonNoFits = "app_noFitReason_indoorNoBpm";
                }
            }
            else
            {
                ReasonNoFits = "app_noFitReason_TrainingCondition";
            }

        }


        /**************************************
         * Calcul des fits pour les activités Tests
         * ***********************************/
        private void CheckAndGetFitsForGenerationTestActivity(ActivityDTO activity)
        {
            //Cas 1 : 1er test ou test mensuel 
            if(activity.ActivityType == ActivityType.RunningTrainingFirstTest && activity.Laps != null && activity.Laps.Any() && activity.Laps.Count >= 20 && activity.Laps[19].AverageSpeed >= 2 && activity.Laps[19].AverageSpeed <= 22)
            {
                // This branch requires at least 20 laps, which also keeps Laps[19] (the 20th lap)
                // in range. A month count of 0 or 1 earns the full fixed points, and 2 or more
                // earns only time-based points.
                if (_storageManager.GetMonthActivityCount(activity.StartTime, activity.ActivityType, _context) <= 1)
                {
                    GetFitsForActivityType(activity);
                }
                else
                {
                    GetFitsForActivityType(activity, 0);
                }
            }
            //Cas 2 : 1er test non pusher par l'utilisateur
            else if (activity.ActivityType == ActivityType.RunningTrainingFirstTest && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22 && activity.TotalDuration >= TimeSpan.FromMinutes(10))
            {
                // Reached when there are too few laps or the 20th lap's speed is out of range,
                // provided the whole activity still runs 10 minutes within the speed range.
                GetFitsForActivityType(activity, 0);
            }
            else
            {
                ReasonNoFits = "app_noFitReason_FirstTestCondition";
            }
        }

        /**************************************
         * Calcul des fits pour les activités Tests
         * ***********************************/
        private void CheckAndGetFitsForCalibrationTestActivity(ActivityDTO activity)
        {
            //Cas 1 : 1er test ou test mensuel 
            if (activity.ActivityType == ActivityType.RunningTrainingTest && activity.TotalDuration >= TimeSpan.FromMinutes(30) && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22)
            {
                // Up to two such tests in the month earn the fixed points, and the third one
                // onward earns only time-based points.
                if (_storageManager.GetMonthActivityCount(activity.StartTime, activity.ActivityType, _context) <= 2)
                {
                    GetFitsForActivityType(activity);
                }
                else
                {
                    GetFitsForActivityType(activity, 0);
                }
            }
            else if (activity.ActivityType == ActivityType.RunningTrainingTest && activity.TotalDuration >= TimeSpan.FromMinutes(10) && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22)
            {
                GetFitsForActivityType(activity, 0);
            }
            else
            {
                ReasonNoFits = "app_noFitReason_MonthlyTestCondition";
            }
        }

        /**************************************
         * Calcul des fits pour les Races
         * ***********************************/
        private void CheckAndGetFitsForRaceActivity(ActivityDTO activity)
        {
            // The activity must cover at least 90% of the planned race distance. For example, a
            // RaceDistance of 10 needs a TotalDistance of 9 or more.
            if (activity.ActivityType == ActivityType.RunningRace && activity.TotalDistance >= activity.RaceDistance * 0.9 && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22)
            {
                if(_storageManager.GetMonthActivityCount(activity.StartTime, activity.ActivityType, _context) <= 2) {
                    GetFitsForActivityType(activity);
                }
                else
                {
                    GetFitsForActivityType(activity, 0);
                }
            }
            else if (activity.ActivityType == ActivityType.RunningRace && activity.TotalDuration >= TimeSpan.FromMinutes(10) && activity.AverageSpeed >= 2 && activity.AverageSpeed <= 22)
            {
                GetFitsForActivityType(activity, 0);
            }
            else
            {
                ReasonNoFits = "app_noFitReason_RaceCondition";
            }
        }


        /// <summary>
        /// An override of -1 means no override. In that case a non-free type earns its fixed
        /// FitPoints. Any other override, and every free type, takes the time-based branch. Each
        /// key is added at most once per GetFits call, which Dictionary.Add requires.
        /// </summary>
        private void GetFitsForActivityType(ActivityDTO activity, int typeOverride = -1)
        {
            int fits = 0;
            //NORMAL VALUE 
            if (typeOverride == -1 && activity.ActivityType != ActivityType.Running && activity.ActivityType != ActivityType.Walking
                && activity.ActivityType != ActivityType.Elliptical && activity.ActivityType != ActivityType.Cycling)
            {
                // If no distribution row exists for the type, fits stays 0, but the activity-type
                // entry is still added at the end.
                var fitPoints = _distribution.Where(d => d.ActivityType == activity.ActivityType).FirstOrDefault();
                if (fitPoints != null)
                {
                    fits += fitPoints.FitPoints;
                    if (activity.ActivityType == ActivityType.RunningTrainingTest)
                    {
                        // Needs a fifth lap, at Laps[4], to compare against the user's stored VMA.
                        if (activity.Laps != null && activity.Laps.Count() >= 5)
                        {
                            var user = _storageManager.ReadUserProfile(_context);
                            var vma = user.VMA;
                            // The lap must beat VMA by more than 0.1. For example, 14.5 against
                            // 14.2 gives 0.3, so the BetterMAS bonus is added.
                            if (activity.Laps[4].AverageSpeed - vma > 0.1)
                            {
                                _pointsDictionary.Add(FitBonusEvent.BetterMAS.ToString(), _bonusDistribution.Where(b => b.BonusEvent == FitBonusEvent.BetterMAS).FirstOrDefault().FitPoints);
                            }
                        }
                    }
                }
            }
            //Calcul TIME Value
            else
            {
                // For free types the override becomes the type's own enum value, so their own
                // distribution row is used.
                if (activity.ActivityType == ActivityType.Running || activity.ActivityType == ActivityType.Walking || activity.ActivityType == ActivityType.Elliptical || activity.ActivityType == ActivityType.Cycling)
                    typeOverride = (int)activity.ActivityType;
                // Truncated to whole minutes, so 45.9 minutes counts as 45.
                var time = (int)activity.TotalDuration.TotalMinutes;
                var fitPoints = _distribution.Where(d => (int)d.ActivityType == typeOverride).FirstOrDefault();
                if (fitPoints != null)
                {
                    // Up to 100 minutes, points are minutes times the RunningMinute bonus; above
                    // 100, the row's flat FitPoints is used instead. For example, 45 minutes at 2
                    // per minute gives 90, while 120 minutes gives the flat value.
                    fits += time > 100 ? fitPoints.FitPoints : time * _bonusDistribution.Where(b => b.BonusEvent == FitBonusEvent.RunningMinute).FirstOrDefault().FitPoints;
                }

            }

            if (activity.KiloCalories >= 50)
            {
                // The cast happens before the division, so this is integer division. For example,
                // 230 kcal gives 230 / 50 = 4, times the KCAL points.
                _pointsDictionary.Add(FitBonusEvent.KCAL.ToString(), (int)activity.KiloCalories / 50 * _bonusDistribution.Where(b => b.BonusEvent == FitBonusEvent.KCAL).FirstOrDefault().FitPoints);
            }



            if (activity.ActivityType == ActivityType.Cycling)
            {
                // The distance is truncated before dividing by 3. For example, 10.7 becomes 10, 10
                // / 3 gives 3, and that is multiplied by the Cycling3Km points.
                _pointsDictionary.Add(FitBonusEvent.Cycling3Km.ToString(), (int)activity.TotalDistance / 3 * _bonusDistribution.Where(b => b.BonusEvent == FitBonusEvent.Cycling3Km).FirstOrDefault().FitPoints);

            }
            // Training cycling earns the same distance bonus as free cycling.
            if (activity.ActivityType == ActivityType.CyclingTraining)
            {
                _pointsDictionary.Add(FitBonusEvent.Cycling3Km.ToString(), (int)activity.TotalDistance / 3 * _bonusDistribution.Where(b => b.BonusEvent == FitBonusEvent.Cycling3Km).FirstOrDefault().FitPoints);

            }
            // Added last under the activity type's name, so it is present whenever a distribution
            // row was looked up, even with 0 points.
            _pointsDictionary.Add(activity.ActivityType.ToString(), fits);


        }


    }
}
