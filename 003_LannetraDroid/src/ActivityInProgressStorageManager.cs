/*
 * Keeps one login's in-progress activity in a per-login SQLite file and reads it back. Every
 * public method opens its own connection on the path from GetPath and asks GetTableInfo whether
 * the needed table exists. Writers create the table on first use, while readers return a fallback
 * when it is missing. The activity row, laps, location points, heart rates and pause/resume
 * markers sit in five separate tables, and only GetEntireActivity joins them back into one
 * ActivityDTO through the helper converters. Errors are swallowed: writers return silently, and
 * readers return null, an empty object or list, zero or DateTime.MinValue. The only shared state
 * is InsertLap's static retry counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneTra.BLL;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using SQLite;

namespace Lannetra.Droid
{
    public static class ActivityInProgressStorageManager
    {
        /// <summary>
        /// File name that GetPath appends to the login folder; all five tables live in this single
        /// file.
        /// </summary>
        const string _inProgressDbName = "InProgress.db3";
        /// <summary>
        /// Separator placed between the Documents folder and the login before Path.Combine adds the
        /// database file name.
        /// </summary>
        const string Slash = "/";

        /// <summary>
        /// Static, so it is one counter for every InsertLap call, whatever the login. It is reset
        /// to 0 after a successful insert or once the retry budget is spent.
        /// </summary>
        static int _insertLapsAttempts;

        /// <summary>
        /// Upserts the activity row. The DTO is converted, StopTime is stamped with the current
        /// time and TrainingId is forced to 0. The result is then matched against stored rows by
        /// start time to the second: it is inserted when nothing matches and updated otherwise.
        /// </summary>
        public static void UpdateActivity(string login, ActivityDTO activity)
        {
            try
            {
                string Path = GetPath(login);
                ActivityInProgress activityInProgress = new ActivityInProgress();
                ActivityInProgress selectedActivity;
                ActivityInProgressHelper helper = new ActivityInProgressHelper();
                activityInProgress = helper.ConvertActivityDTOToActivityInProgress(activity);
                // Rebuilding the value from Now's ticks gives a DateTime whose Kind is Unspecified
                // instead of Local, so that is what gets stored.
                activityInProgress.StopTime = new DateTime(DateTime.Now.Ticks);
                // Every save writes TrainingId as 0, whatever the DTO carried.
                activityInProgress.TrainingId = 0;
                using (SQLiteConnection conn = new SQLiteConnection(Path))
                {
                    // GetTableInfo returns the table's columns, so an empty list means the table
                    // does not exist yet, and the first save creates the schema.
                    if (conn.GetTableInfo("ActivityInProgress").Count == 0)
                    {
                        conn.CreateTable<ActivityInProgress>();
                    }
                    var activities = conn.Table<ActivityInProgress>();

                    // The whole table is loaded into memory and matched field by field from year
                    // to second, ignoring milliseconds. For example, starts at 10:15:30.200 and
                    // 10:15:30.900 count as the same activity. If several rows match, the first
                    // one wins.
                    selectedActivity = activities.ToList().FirstOrDefault(a => a.StartTime.Year == activity.StartTime.Year
                                                                             && a.StartTime.Month == activity.StartTime.Month && a.StartTime.Day == activity.StartTime.Day 
                                                                             && a.StartTime.Hour == activity.StartTime.Hour && a.StartTime.Minute == activity.StartTime.Minute && a.StartTime.Second == activity.StartTime.Second);

                    if (selectedActivity == null) // new activity
                    {
                        // No stored row has this start second, so the converted object is added as
                        // a new row.
                        conn.Insert(activityInProgress);

                        // Only when the DTO carries laps, the row just inserted is read back with
                        // the same start-time match to get its LocalId.
                        if (activity.Laps != null && activity.Laps.Any())
                        {
                            var laId = activities.ToList().FirstOrDefault(a => a.StartTime.Year == activity.StartTime.Year
                                                                             && a.StartTime.Month == activity.StartTime.Month && a.StartTime.Day == activity.StartTime.Day
                                                                             && a.StartTime.Hour == activity.StartTime.Hour && a.StartTime.Minute == activity.StartTime.Minute && a.StartTime.Second == activity.StartTime.Second).LocalId;
                        }

                        return;
                    }
                    else // existing activity 
                    {
                        // The stored LocalId is copied onto the freshly converted object, so the
                        // update identifies the matched row and not whatever id the converter set.
                        activityInProgress.LocalId = selectedActivity.LocalId;
                        conn.Update(activityInProgress);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure here is dropped without logging, whether in the path, connection,
                // conversion or write, and the caller gets no result either way.
                return;
            }
        }

        /// <summary>
        /// Writes count into PauseInCurrentLap of the first activity row only, and does nothing
        /// when the table is missing. If the table exists but is empty, FirstOrDefault yields null,
        /// the property write throws, and the catch drops it, so nothing is stored.
        /// </summary>
        public static void UpdatePauseInCurrentLap(string login, int count)
        {
            // GetPath runs before the try here, so anything it throws reaches the caller instead
            // of being swallowed as in the other methods.
            string Path = GetPath(login);
            try
            {
                using (var conn = new SQLiteConnection(Path))
                {
                    if (conn.GetTableInfo("ActivityInProgress").Count != 0)
                    {
                        // Only the first row is read and changed; the table is handled as holding
                        // one in-progress activity.
                        var res = conn.Table<ActivityInProgress>().ToList().FirstOrDefault();
                        res.PauseInCurrentLap = count;
                        conn.Update(res);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Converts and appends one lap, creating the table on demand. On failure it calls itself
        /// again at once, with no delay, counting retries in the shared static counter. That gives
        /// the first attempt plus up to five retries before it gives up silently.
        /// </summary>
        public static void InsertLap(string login, LapDTO lap)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("LapsInProgress").Count == 0)
                    {
                        conn.CreateTable<LapsInProgress>();
                    }

                    LapsInProgressHelper helper = new LapsInProgressHelper();
                    LapsInProgress lapInProgress = new LapsInProgress();

                    // The helper produces the row object, so the instance created on the line
                    // before is replaced.
                    lapInProgress = helper.ConvertLapDTOToLapsInProgress(lap);

                    conn.Insert(lapInProgress);
                    // A success resets the counter so the next lap starts with the full retry
                    // budget.
                    _insertLapsAttempts = 0;
                }
            }
            catch
            {
                // Trace for six failures in a row: the counter goes 0→1, 1→2 and so on up to 4→5,
                // each step with a retry. The sixth failure sees 5, resets the counter to 0 and
                // stops.
                if (_insertLapsAttempts < 5)
                {
                    _insertLapsAttempts++;
                    // Each retry opens a new connection and converts the lap again from the same
                    // DTO.
                    InsertLap(login, lap);
                }
                else
                    _insertLapsAttempts = 0;
            }
        }

        /// <summary>
        /// Appends one location point with the same create-on-demand pattern, but tries only once;
        /// a failure loses the point silently.
        /// </summary>
        public static void InsertLocationPoint(string login, LocationPointDTO location)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("LocationPointsInProgress").Count == 0)
                    {
                        conn.CreateTable<LocationPointsInProgress>();
                    }

                    LocationPointsInProgressHelper helper = new LocationPointsInProgressHelper();
                    LocationPointsInProgress locationPointInProgress = new LocationPointsInProgress();

                    locationPointInProgress = helper.ConvertLocationPointDTOToLocationPointsInProgress(location);

                    // Rows are appended in call order. The readers that take the last element of
                    // Table().ToList() treat that order as time order.
                    conn.Insert(locationPointInProgress);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends one heart-rate reading, creating the table on first use. There is a single
        /// attempt, and failures are dropped.
        /// </summary>
        public static void InsertHeartrate(string login, HeartRateDTO heartrate)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("HeartratesInProgress").Count == 0)
                    {
                        conn.CreateTable<HeartratesInProgress>();
                    }

                    HeartratesInProgressHelper helper = new HeartratesInProgressHelper();
                    HeartratesInProgress heartrateInProgress = new HeartratesInProgress();

                    // The converted row replaces the empty instance created just above, and that
                    // converted row is what gets inserted.
                    heartrateInProgress = helper.ConvertHeartrateDTOToHeartratesInProgress(heartrate);

                    conn.Insert(heartrateInProgress);

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores one pause or resume marker. pauseType is cast to PauseType without a range check,
        /// so any int is stored as given. When time is omitted the marker gets DateTime.Now;
        /// otherwise the supplied value is used.
        /// </summary>
        public static void InsertPause(string login, int pauseType, DateTime? time = null)
        {
            try
            {
                string Path = GetPath(login);
                PausesInProgress pause;
                // For example, InsertPause(login, (int)PauseType.Resume) stamps the current time,
                // while also passing a DateTime records that moment instead.
                if (!time.HasValue)
                    pause = new PausesInProgress { Time = DateTime.Now, PauseType = (PauseType)pauseType };
                else
                    pause = new PausesInProgress { Time = (DateTime)time, PauseType = (PauseType)pauseType };

                // The marker is built before the connection opens, so a bad time argument never
                // reaches the database.
                using (SQLiteConnection conn = new SQLiteConnection(Path))
                {
                    if (conn.GetTableInfo("PausesInProgress").Count == 0)
                    {
                        conn.CreateTable<PausesInProgress>();
                    }

                    conn.Insert(pause);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the first stored activity row. The results differ by cause: null when the
        /// activity table does not exist, null when it exists but is empty, and a blank
        /// ActivityInProgress when anything throws.
        /// </summary>
        public static ActivityInProgress GetActivity(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();
                    List<HeartratesInProgress> Heartrates = new List<HeartratesInProgress>();
                    List<LapsInProgress> Laps = new List<LapsInProgress>();

                    // With no activity table, the method returns null even if the data tables
                    // exist.
                    if (conn.GetTableInfo("ActivityInProgress").Count == 0)
                    {
                        return null;
                    }

                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        LocationPoints = conn.Table<LocationPointsInProgress>().ToList();
                    }

                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        Heartrates = conn.Table<HeartratesInProgress>().ToList();
                    }

                    if (conn.GetTableInfo("LapsInProgress").Count != 0)
                    {
                        Laps = conn.Table<LapsInProgress>().ToList();
                    }

                    // FirstOrDefault gives null on an empty table, the same as a missing table.
                    return conn.Table<ActivityInProgress>().ToList().FirstOrDefault();
                }
            }
            catch
            {
                // A failure yields a new empty object, not null, so callers cannot tell it apart
                // from a real row by a null check.
                return new ActivityInProgress();
            }
        }

        /// <summary>
        /// Rebuilds the whole activity as an ActivityDTO. It reads the location-point, heart-rate
        /// and lap tables, converts the first activity row, then converts each child row and
        /// attaches the lists. Pause markers are not included, and any failure returns null.
        /// </summary>
        public static ActivityDTO GetEntireActivity(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();
                    List<HeartratesInProgress> Heartrates = new List<HeartratesInProgress>();
                    List<LapsInProgress> Laps = new List<LapsInProgress>();

                    // Without the activity table there is nothing to attach children to, so the
                    // method returns null at once.
                    if (conn.GetTableInfo("ActivityInProgress").Count == 0)
                    {
                        return null;
                    }

                    // Each child table is checked on its own, so a missing table just leaves its
                    // list empty.
                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        LocationPoints = conn.Table<LocationPointsInProgress>().ToList();
                    }

                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        Heartrates = conn.Table<HeartratesInProgress>().ToList();
                    }

                    if (conn.GetTableInfo("LapsInProgress").Count != 0)
                    {
                        Laps = conn.Table<LapsInProgress>().ToList();
                    }

                    var activities = conn.Table<ActivityInProgress>().ToList();

                    ActivityInProgressHelper activityHelper = new ActivityInProgressHelper();

                    LocationPointsInProgressHelper locationPointsHelper = new LocationPointsInProgressHelper();
                    List<LocationPointDTO> locationPoints = new List<LocationPointDTO>();
                    LocationPointDTO locationPoint = new LocationPointDTO();

                    HeartratesInProgressHelper heartratesHelper = new HeartratesInProgressHelper();
                    List<HeartRateDTO> heartRates = new List<HeartRateDTO>();
                    HeartRateDTO heartRate = new HeartRateDTO();

                    LapsInProgressHelper lapsHelper = new LapsInProgressHelper();
                    List<LapDTO> laps = new List<LapDTO>();
                    LapDTO lap = new LapDTO();

                    // Only the first activity row is used, and every child row is attached to it.
                    var act = activities.FirstOrDefault();

                    if (act != null)
                    {
                        var activity = activityHelper.ConvertActivityInProgressToActivityDTO(act);

                        // Each collection is assigned only when it has rows. For an empty or
                        // missing table, the DTO keeps whatever value the activity converter gave
                        // that property.
                        if (LocationPoints.Any())
                        {
                            foreach (var lp in LocationPoints)
                            {
                                locationPoints.Add(locationPointsHelper.ConvertLocationPointInProgressToLocationPointDTO(lp));
                            }

                            // All stored points are attached with no filter by activity, so the
                            // tables are handled as one session's data.
                            activity.LocationPoints = locationPoints;
                        }
                        if (Heartrates.Any())
                        {
                            foreach (var hr in Heartrates)
                            {
                                heartRates.Add(heartratesHelper.ConvertHeartrateInProgressToHeartrateDTO(hr));
                            }
                            activity.HeartRates = heartRates;
                        }
                        if (Laps.Any())
                        {
                            foreach (var lap2 in Laps)
                            {
                                laps.Add(lapsHelper.ConvertLapsInProgressToLapDTO(lap2));
                            }

                            // Laps are attached in table order, the order InsertLap appended them.
                            activity.Laps = laps;
                        }


                        return activity;
                    }
                    else
                        return null;
                }
            }
            catch
            {
                // Every failure, including one in a converter, makes the whole result null.
                return null;
            }
        }

        /// <summary>
        /// Converts every stored location point to a DTO in table order. The result is an empty
        /// list when the table is missing, when it is empty, or on failure.
        /// </summary>
        public static List<LocationPointDTO> GetAllPoints(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();

                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        LocationPoints = conn.Table<LocationPointsInProgress>().ToList();
                    }
                    else
                        return new List<LocationPointDTO>();

                    LocationPointsInProgressHelper locationPointsHelper = new LocationPointsInProgressHelper();
                    List<LocationPointDTO> locationPoints = new List<LocationPointDTO>();
                    LocationPointDTO locationPoint = new LocationPointDTO();

                    if (LocationPoints.Any())
                    {
                        foreach (var lp in LocationPoints)
                        {
                            locationPoints.Add(locationPointsHelper.ConvertLocationPointInProgressToLocationPointDTO(lp));
                        }
                    }

                    return locationPoints;
                }
            }
            catch
            {
                return new List<LocationPointDTO>();
            }
        }

        /// <summary>
        /// Returns the Time of the last point in table order. DateTime.MinValue comes back when the
        /// table is missing and also when it is empty: LastOrDefault then gives null, reading Time
        /// throws, and the catch returns MinValue.
        /// </summary>
        public static DateTime GetLastLocationPointTime(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();

                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        // The whole table is loaded just to take its final element.
                        LocationPoints = conn.Table<LocationPointsInProgress>().ToList();

                        return LocationPoints.LastOrDefault().Time;
                    }
                    else
                        return DateTime.MinValue;
                }
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Converts the last point in table order. A missing table or a failure returns a blank
        /// DTO. With an empty table, the converter receives null, and the result depends on how it
        /// handles that.
        /// </summary>
        public static LocationPointDTO GetLastLocationPoint(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();

                    LocationPointsInProgressHelper locationPointsHelper = new LocationPointsInProgressHelper();
                    
                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        LocationPoints = conn.Table<LocationPointsInProgress>().ToList();

                        return locationPointsHelper.ConvertLocationPointInProgressToLocationPointDTO(LocationPoints.LastOrDefault());
                    }
                    else
                        return new LocationPointDTO();
                }
            }
            catch
            {
                return new LocationPointDTO();
            }
        }

        /// <summary>
        /// Returns the points whose Time is at or after now minus seconds, filtered in memory after
        /// loading the whole table. For example, seconds 30 at 12:00:00 keeps points from 11:59:30
        /// on. Zero keeps only points stamped at or after now, and a negative value moves the
        /// cutoff into the future.
        /// </summary>
        public static List<LocationPointDTO> GetLastLocationPoints(string login, int seconds)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LocationPointsInProgress> LocationPoints = new List<LocationPointsInProgress>();

                    LocationPointsInProgressHelper locationPointsHelper = new LocationPointsInProgressHelper();
                    List<LocationPointDTO> locationPoints = new List<LocationPointDTO>();
                    LocationPointDTO locationPoint = new LocationPointDTO();

                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        // DateTime.Now is evaluated inside the lambda for every element, so the
                        // cutoff moves slightly forward while the filter runs.
                        foreach (var lp in LocationPoints = conn.Table<LocationPointsInProgress>().ToList().Where(a => a.Time >= DateTime.Now.AddSeconds(-seconds)).ToList())
                        {
                            locationPoint = locationPointsHelper.ConvertLocationPointInProgressToLocationPointDTO(lp);

                            locationPoints.Add(locationPoint);
                        }

                        return locationPoints;
                    }
                    else
                        return new List<LocationPointDTO>();
                }
            }
            catch
            {
                return new List<LocationPointDTO>();
            }
        }

        /// <summary>
        /// Returns the ActivityType of the first activity row, or Other when the table is missing.
        /// An empty table makes FirstOrDefault null, and the property read throws into the catch,
        /// which also returns Other.
        /// </summary>
        public static ActivityType GetActivityType(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<ActivityInProgress> Activities = new List<ActivityInProgress>();
                    if (conn.GetTableInfo("ActivityInProgress").Count != 0)
                    {
                        return conn.Table<ActivityInProgress>().ToList().FirstOrDefault().ActivityType;
                    }
                    else
                        return ActivityType.Other;

                }
            }
            catch
            {
                return ActivityType.Other;
            }
        }

        /// <summary>
        /// Converts every stored heart-rate row to a DTO in table order. The result is an empty
        /// list for a missing table, an empty table or any failure.
        /// </summary>
        public static List<HeartRateDTO> GetAllHeartrates(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<HeartratesInProgress> Heartrates = new List<HeartratesInProgress>();
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        Heartrates = conn.Table<HeartratesInProgress>().ToList();
                    }
                    else
                        return new List<HeartRateDTO>();

                    HeartratesInProgressHelper heartratesHelper = new HeartratesInProgressHelper();
                    List<HeartRateDTO> heartRates = new List<HeartRateDTO>();
                    HeartRateDTO heartRate = new HeartRateDTO();

                    if (Heartrates.Any())
                    {
                        foreach (var hr in Heartrates)
                        {
                            heartRates.Add(heartratesHelper.ConvertHeartrateInProgressToHeartrateDTO(hr));
                        }
                    }

                    return heartRates;
                }
            }
            catch
            {
                return new List<HeartRateDTO>();
            }
        }

        /// <summary>
        /// Counts heart-rate rows by loading them all into memory. It returns 0 when the table is
        /// missing or on failure.
        /// </summary>
        public static int GetHeartratesCount(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<HeartratesInProgress> Heartrates = new List<HeartratesInProgress>();
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        Heartrates = conn.Table<HeartratesInProgress>().ToList();
                    }
                    else
                        return 0;

                    return Heartrates.ToList().Count;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts every stored lap in table order. A missing table or any exception, including
        /// one from the converter, gives an empty list.
        /// </summary>
        public static List<LapDTO> GetLaps(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<LapsInProgress> Laps = new List<LapsInProgress>();
                    List<LapDTO> laps = new List<LapDTO>();
                    LapsInProgressHelper lapsHelper = new LapsInProgressHelper();
                    LapDTO lap = new LapDTO();

                    if (conn.GetTableInfo("LapsInProgress").Count != 0)
                    {
                        foreach (var lap2 in Laps = conn.Table<LapsInProgress>().ToList())
                        {
                            lap = lapsHelper.ConvertLapsInProgressToLapDTO(lap2);

                            laps.Add(lap);
                        }

                        return laps;
                    }
                    else
                        return new List<LapDTO>();
                }
            }
            catch
            {
                return new List<LapDTO>();
            }
        }

        /// <summary>
        /// Adds up TotalDuration over all laps in ticks. For example, laps of 1:30 and 2:00 give
        /// 900,000,000 + 1,200,000,000 = 2,100,000,000 ticks, which is 3.5 minutes. An empty table
        /// sums to 0. Enumerable.Sum on long is checked, so an overflow throws, and the catch also
        /// returns 0.
        /// </summary>
        public static long GetLapsDurationTicks(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("LapsInProgress").Count != 0)
                        return conn.Table<LapsInProgress>().ToList().Sum(a => a.TotalDuration.Ticks);
                    else
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Highest stored heart rate. Max over an empty non-nullable sequence throws, so an empty
        /// table returns 0 through the catch, the same as a missing table.
        /// </summary>
        public static int GetMaxHeartrate(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    List<HeartratesInProgress> Heartrates = new List<HeartratesInProgress>();
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        return conn.Table<HeartratesInProgress>().ToList().Max(a => a.HeartRate);
                    }
                    else
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Highest Speed among stored points. An empty table makes Max throw, and the catch returns
        /// 0, the same as a missing table or a read error.
        /// </summary>
        public static double GetMaxSpeed(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        return conn.Table<LocationPointsInProgress>().ToList().Max(a => a.Speed);
                    }
                    else
                        return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Total of all heart-rate values. Dividing it by GetHeartratesCount gives the mean: 3,600
        /// over 30 readings is 120. Enumerable.Sum on int is checked, so an overflow ends in the
        /// catch and returns 0.
        /// </summary>
        public static int GetHRSum(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        return conn.Table<HeartratesInProgress>().ToList().Sum(a => a.HeartRate);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the last heart-rate row in table order. A missing table or a failure returns a
        /// blank DTO. With an empty table, the converter receives null.
        /// </summary>
        public static HeartRateDTO GetLastHR(string login)
        {
            try
            {
                var path = GetPath(login);
                HeartratesInProgressHelper heartratesHelper = new HeartratesInProgressHelper();
                using (SQLiteConnection conn = new SQLiteConnection(path))
                {
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        var res = conn.Table<HeartratesInProgress>().ToList().LastOrDefault();

                        return heartratesHelper.ConvertHeartrateInProgressToHeartrateDTO(res);
                    }
                    else
                        return new HeartRateDTO();
                }
            }
            catch
            {
                return new HeartRateDTO();
            }
        }

        /// <summary>
        /// Returns the times of markers whose type is Pause, in table order. Resume markers come
        /// from GetResumes, and this method does no pairing of the two.
        /// </summary>
        public static List<DateTime> GetPauses(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("PausesInProgress").Count != 0)
                    {
                        return conn.Table<PausesInProgress>().ToList().Where(a => a.PauseType == PauseType.Pause).Select(a => a.Time).ToList();
                    }
                    else
                        return new List<DateTime>();
                }
            }
            catch
            {
                return new List<DateTime>();
            }
        }

        /// <summary>
        /// Counterpart of GetPauses: times of the Resume markers in table order, or an empty list
        /// when the table is missing or on failure.
        /// </summary>
        public static List<DateTime> GetResumes(string login)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("PausesInProgress").Count != 0)
                    {
                        return conn.Table<PausesInProgress>().ToList().Where(a => a.PauseType == PauseType.Resume).Select(a => a.Time).ToList();
                    }
                    else
                        return new List<DateTime>();
                }
            }
            catch
            {
                return new List<DateTime>();
            }
        }

        /// <summary>
        /// Drops the whole pause table rather than deleting rows. The next InsertPause recreates it
        /// empty.
        /// </summary>
        public static void DeletePauses(string login)
        {
            try
            {
                using (var conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("PausesInProgress").Count != 0)
                    {
                        conn.DropTable<PausesInProgress>();
                    }

                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Drops the heart-rate table, so GetHeartratesCount, GetHRSum and GetMaxHeartrate return 0
        /// until a new reading creates it again.
        /// </summary>
        public static void DeleteAllHR(string login)
        {
            try
            {
                using (var conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        conn.DropTable<HeartratesInProgress>();
                    }

                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Drops each of the five tables that exists, one check at a time, leaving the database
        /// file in place but empty. If a drop throws, the remaining drops are skipped and the error
        /// is swallowed, so some tables can survive.
        /// </summary>
        public static void DeleteAllData(string login)
        {
            try
            {
                using (var conn = new SQLiteConnection(GetPath(login)))
                {
                    if (conn.GetTableInfo("LocationPointsInProgress").Count != 0)
                    {
                        conn.DropTable<LocationPointsInProgress>();
                    }
                    if (conn.GetTableInfo("ActivityInProgress").Count != 0)
                    {
                        conn.DropTable<ActivityInProgress>();
                    }
                    if (conn.GetTableInfo("HeartratesInProgress").Count != 0)
                    {
                        conn.DropTable<HeartratesInProgress>();
                    }
                    if (conn.GetTableInfo("LapsInProgress").Count != 0)
                    {
                        conn.DropTable<LapsInProgress>();
                    }
                    if (conn.GetTableInfo("PausesInProgress").Count != 0)
                    {
                        conn.DropTable<PausesInProgress>();
                    }
                }
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds "&lt;MyDocuments&gt;/&lt;login&gt;/InProgress.db3", in the login's folder as
        /// LocalStorageManager.SaveLogin creates it. A null login throws here, which the
        /// callers' catch blocks turn into their fallback value.
        /// </summary>
        static string GetPath(string login)
        {
            // The login is inserted as given between the Documents folder and the file name, so
            // its text decides the folder that holds the database.
            return System.IO.Path.Combine(string.Format("{0}{1}{2}", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                                          Slash, login), _inProgressDbName);
        }
    }
}
