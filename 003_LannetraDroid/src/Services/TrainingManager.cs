/*
 * Turns a training's exercises into the flat list of rows a list view shows, one TrainingItemDTO
 * per timed step. Endurance-32 and the first VMA type are split into alternating effort and rest
 * rows only when the training has no LongRest exercise. The second VMA type is always split. Row
 * lengths come from the exercise duration, the sub-cycle's month number and the selected week, and
 * other types become a single row. Speed and heart-rate targets come from the sub-cycle's
 * properties of the same exercise type. Every label is a localized resource string in the culture
 * resolved once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

namespace LanneTra.Droid.Services
{
    internal class TrainingManager
    {
        private readonly System.Resources.ResourceManager _resourceManager;
        private readonly System.Globalization.CultureInfo _cultureInfo;

        public TrainingManager()
        {
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfoManager cultureInfoManager = new CultureInfoManager();
            // The culture starts as the thread's current one and is replaced by
            // CultureInfoManager's choice; it stays fixed for this instance, so later culture
            // changes don't reach its labels.
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
        }

        /// <summary>
        /// Rows are appended in exercise order, and an expanded exercise adds all its rows before
        /// the next exercise starts. The TrainingItemDTO constructor takes five booleans by
        /// position, and each case below passes its own fixed pattern.
        /// </summary>
        public List<TrainingItemDTO> InitializeListViewAdapter(SubCycleDTO subCycle, int selectedWeek, TrainingDTO training)
        {

            //--------------------------------------------------------
            //List view adapter
            //--------------------------------------------------------
            List<TrainingItemDTO> listTrainingItemDto = new List<TrainingItemDTO>();
            foreach (var currentExercice in training.Exercises)
            {
                // These queries are deferred and run at each FirstOrDefault call. They take the
                // first property whose type matches the exercise, or the default value when none
                // matches.
                var bpm = from heartRate in subCycle.ExercisesProperties where heartRate.ExerciseType == currentExercice.ExerciseType select heartRate.HeartRate;
                var rpm = from speed in subCycle.ExercisesProperties where speed.ExerciseType == currentExercice.ExerciseType select speed.Speed;

                TrainingItemDTO trainingItemDto;
                switch (currentExercice.ExerciseType)
                {
                    case ExerciseType.RunningEndurance32:

                        // A LongRest anywhere in the training turns off the split, and the
                        // exercise becomes one row of its full duration.
                        if (!training.Exercises.Any(e => e.ExerciseType == ExerciseType.LongRest))
                        {
                            // Three quarters of the duration is spread over the efforts, and the
                            // rests are cut from that same 75%. Example: 40 minutes and 4
                            // repetitions give 30 minutes, so each effort is 7.5 minutes and each
                            // rest is 30/7/3 ≈ 85.7 seconds.
                            TimeSpan exerciceDuration = TimeSpan.FromTicks((long)(currentExercice.Duration.Ticks * 0.75));
                            TimeSpan activeTime = TimeSpan.FromTicks(exerciceDuration.Ticks / currentExercice.Repetitions);
                            // This is integer tick division, so Repetitions must be at least 2; a
                            // value of 1 makes the divisor zero and throws DivideByZeroException.
                            TimeSpan restTime = TimeSpan.FromTicks(exerciceDuration.Ticks / 7 / (currentExercice.Repetitions - 1));
                            // There are twice as many rows as repetitions, alternating effort and
                            // rest, so a rest row also follows the last effort.
                            for (int i = 0; i < currentExercice.Repetitions * 2; i++)
                            {
                                if (i % 2 == 0)
                                {
                                    trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), activeTime, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                }
                                else
                                {
                                    trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), restTime, 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                }

                                listTrainingItemDto.Add(trainingItemDto);
                            }
                        }
                        else
                        {
                            trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), currentExercice.Duration, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, false, false, false, false, false);
                            listTrainingItemDto.Add(trainingItemDto);
                        }
                        break;

                    case ExerciseType.RunningVMATraining:

                        if (!training.Exercises.Any(e => e.ExerciseType == ExerciseType.LongRest))
                        {
                            // Effort time is 30 s plus 7.5 s for each month after the first, and
                            // it grows 5.1% for each week after the first. Example: month 3, week
                            // 2 gives 45 s × 1.051 ≈ 47.3 s.
                            TimeSpan activeTime = TimeSpan.FromTicks(TimeSpan.FromSeconds(30).Ticks + (subCycle.MonthNumber - 1) * TimeSpan.FromSeconds(7.5).Ticks);
                            activeTime = TimeSpan.FromTicks((long)(activeTime.Ticks * Math.Pow(1.051, selectedWeek - 1)));
                            var setSwitch = TimeSpan.Zero;
                            // A set switch is three efforts long, ≈ 141.9 s in the example above.
                            // It stays zero when Sets is 1, where it is never used.
                            if (currentExercice.Sets > 1) setSwitch = TimeSpan.FromTicks(activeTime.Ticks * 3);
                            // With a single set, each rest row lasts as long as an effort, and a
                            // rest also follows the last effort.
                            if (currentExercice.Sets == 1)
                            {
                                for (int i = 0; i < currentExercice.Repetitions * 2; i++)
                                {
                                    if (i % 2 == 0)
                                    {
                                        trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), activeTime, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, true, true, true, false, false);
                                    }
                                    else
                                    {
                                        trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), activeTime, 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, true, false, false, false);
                                    }
                                    listTrainingItemDto.Add(trainingItemDto);
                                }
                            }
                            else
                            {
                                // Sets of 0 or less also land in this branch, and the loop then
                                // adds no rows for the exercise.
                                for (int k = 0; k < currentExercice.Sets; k++)
                                {
                                    // Within a set, the rest after the last effort is skipped, so
                                    // one set adds Repetitions efforts and Repetitions − 1 rests.
                                    for (int i = 0; i < currentExercice.Repetitions * 2; i++)
                                    {
                                        if (i % 2 == 0)
                                        {
                                            trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), activeTime, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, true, true, true, false, false);
                                            listTrainingItemDto.Add(trainingItemDto);
                                        }
                                        else if (i != currentExercice.Repetitions * 2 - 1)
                                        {
                                            trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), activeTime, 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, true, false, false, false);
                                            listTrainingItemDto.Add(trainingItemDto);
                                        }
                                    }

                                    // The set-switch rest is added after every set, including the
                                    // final one.
                                    trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), setSwitch, 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, true, false, false, false);
                                    listTrainingItemDto.Add(trainingItemDto);
                                }
                            }
                        }
                        else
                        {
                            // In the unsplit form only the fourth flag is true, unlike the
                            // all-false row used for Endurance-32.
                            trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), currentExercice.Duration, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, false, false, false, true, false);
                            listTrainingItemDto.Add(trainingItemDto);
                        }
                        break;

                    case ExerciseType.RunningVMA2Training:
                        // This case doesn't check for LongRest. Effort time is 120 s plus 10 s for
                        // each month after the first, and it grows 2.6% per week. Example: month
                        // 2, week 3 gives 130 s × 1.026² ≈ 136.8 s.
                        TimeSpan activeTimeSprint = TimeSpan.FromTicks(TimeSpan.FromSeconds(120).Ticks + (subCycle.MonthNumber - 1) * TimeSpan.FromSeconds(10).Ticks);
                        activeTimeSprint = TimeSpan.FromTicks((long)(activeTimeSprint.Ticks * Math.Pow(1.026, selectedWeek - 1)));
                        // Unlike the first VMA type, the set switch is a fixed two minutes,
                        // whatever the effort length.
                        var setSwitch1 = TimeSpan.FromSeconds(120);

                        if (currentExercice.Sets == 1)
                        {
                            for (int i = 0; i < currentExercice.Repetitions * 2; i++)
                            {
                                if (i % 2 == 0)
                                {
                                    trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), activeTimeSprint, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                }
                                else
                                {
                                    // Rests last half an effort, ≈ 68.4 s in the example above.
                                    trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), TimeSpan.FromTicks(activeTimeSprint.Ticks / 2), 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                }
                                listTrainingItemDto.Add(trainingItemDto);
                            }
                        }
                        else
                        {
                            for (int k = 0; k < currentExercice.Sets; k++)
                            {
                                for (int i = 0; i < currentExercice.Repetitions * 2; i++)
                                {
                                    if (i % 2 == 0)
                                    {
                                        trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), activeTimeSprint, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, true, false, true, false, false);
                                        listTrainingItemDto.Add(trainingItemDto);
                                    }
                                    else if (i != currentExercice.Repetitions * 2 - 1)
                                    {
                                        trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), TimeSpan.FromTicks(activeTimeSprint.Ticks / 2), 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                        listTrainingItemDto.Add(trainingItemDto);
                                    }
                                }

                                trainingItemDto = new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo), setSwitch1, 0, 0, currentExercice.ExerciseType, currentExercice.Repetitions, true, false, false, false, false);
                                listTrainingItemDto.Add(trainingItemDto);
                            }
                        }
                        break;

                    // A single row of the full duration; only the last flag is true.
                    case ExerciseType.RunningRegeneration:
                        trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), currentExercice.Duration, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, false, false, false, false, true);
                        listTrainingItemDto.Add(trainingItemDto);
                        break;

                    // Any other type becomes one row of its stored duration, with every flag
                    // false.
                    default:
                        trainingItemDto = new TrainingItemDTO(GetExerciseName(currentExercice), currentExercice.Duration, rpm.FirstOrDefault(), bpm.FirstOrDefault(), currentExercice.ExerciseType, currentExercice.Repetitions, false, false, false, false, false);
                        listTrainingItemDto.Add(trainingItemDto);
                        break;
                }
            }
            return listTrainingItemDto;
        }

        /// <summary>
        /// Builds one row per exercise with the exercise's own speed and a heart rate of 0, in
        /// input order.
        /// </summary>
        public List<TrainingItemDTO> InitializeWLList(List<ExerciseDTO> _exercises)
        {
            List<TrainingItemDTO> listTrainingItemDto = new List<TrainingItemDTO>();
            TrainingItemDTO trainingItemDto = new TrainingItemDTO();

            foreach (ExerciseDTO _exercice in _exercises)
            {
                trainingItemDto = new TrainingItemDTO(GetExerciseName(_exercice), _exercice.Duration, _exercice.Speed, 0, _exercice.ExerciseType, _exercice.Repetitions, false, false, false, false, false);
                listTrainingItemDto.Add(trainingItemDto);
            }

            return listTrainingItemDto;
        }

        /// <summary>
        /// Maps an exercise type to its localized label; a key missing from the resources makes
        /// GetString return null.
        /// </summary>
        public string GetExerciseName(ExerciseDTO exercise)
        {
            switch (exercise.ExerciseType)
            {
                case ExerciseType.RunningEndurance1:
                    return _resourceManager.GetString("app-exerciseName-endu1", _cultureInfo);

                case ExerciseType.RunningEndurance2:
                    return _resourceManager.GetString("app-exerciseName-endu2", _cultureInfo);

                case ExerciseType.RunningEndurance31:
                    return _resourceManager.GetString("app-exerciseName-endu31", _cultureInfo);

                case ExerciseType.RunningEndurance32:
                    return _resourceManager.GetString("app-exerciseName-endu32", _cultureInfo);

                case ExerciseType.RunningVMATraining:
                    return _resourceManager.GetString("app-exerciseName-vma", _cultureInfo);

                // Both VMA types share one label.
                case ExerciseType.RunningVMA2Training:
                    return _resourceManager.GetString("app-exerciseName-vma", _cultureInfo);

                // A LongRest row shares its label with the rest rows created by
                // InitializeListViewAdapter.
                case ExerciseType.LongRest:
                    return _resourceManager.GetString("app-detailTraining-activeRest", _cultureInfo);

                case ExerciseType.RunningRegeneration:
                    return _resourceManager.GetString("app-detailTraining-regeneration", _cultureInfo);

                case ExerciseType.WeightLossSlowWalk:
                    return _resourceManager.GetString("app-exerciseName-WLSlowWalk", _cultureInfo);

                case ExerciseType.WeightLossWalk:
                    return _resourceManager.GetString("app-exerciseName-WLWalk", _cultureInfo);

                case ExerciseType.WeightLossFastWalk:
                    return _resourceManager.GetString("app-exerciseName-WLFastWalk", _cultureInfo);

                case ExerciseType.WeightLossRun:
                    return _resourceManager.GetString("app-exerciseName-WLRun", _cultureInfo);

                case ExerciseType.FullSpeed:
                    return _resourceManager.GetString("app-stress-fullSpeed", _cultureInfo);

                // Types not listed above, including FullSpeed's neighbours in the enum, fall back
                // to a generic exercise label.
                default:
                    return _resourceManager.GetString("app-detailTraining-exercise", _cultureInfo);
            }
        }
    }
}
