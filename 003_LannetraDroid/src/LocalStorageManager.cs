/*
 * Keeps the signed-in user's data on the device in three kinds of storage. Small single-value
 * files (token, login, profile, settings, belt address, temporary activity, current training) go
 * into the app's private files area through Context.OpenFileOutput and OpenFileInput. Per-user
 * JSON files (stress tests, requirements, plan, unsynced trainings, ids of activities to delete)
 * go into a folder named after the login inside the Personal folder. Activities and their laps go
 * into an SQLite database in that same folder, and ActivityHelper and LapHelper convert the rows
 * to and from DTOs. Almost every per-user path is built from GetLogin, which reads the file
 * written by SaveLogin, so SaveLogin must have run first. Most readers swallow errors and return
 * an empty string, an empty list, null or 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Android.Content;
using CrashlyticsKit;
using Lannetra.Droid.Models;
using LanneTra.BLL.Json;
using LanneTra.Droid.Helpers;
using LanneTra.Droid.Models;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;
using SQLite;

namespace LanneTra.Droid
{
    /// <summary>
    /// Holds no open connection or file handle between calls. Each database method opens its own
    /// SQLiteConnection in a using block and disposes it before returning, so instances can be
    /// created freely.
    /// </summary>
    public class LocalStorageManager
    {
        /// <summary>
        /// These names are relative to the app's private files area when passed to OpenFileOutput
        /// or OpenFileInput. FileCreationMode.Private replaces any existing file of that name.
        /// </summary>
        private const string UserProfileFilename = "UserProfile";
        private const string TokenFilename = "Token";
        private const string ActivityFilename = "Activity";
        private const string TrainingFileName = "Training";
        private const string LastBeltFilename = "LastBelt";
        private const string SettingsFilename = "Activity";
        /// <summary>
        /// The same name is used for writing through OpenFileOutput, for GetPathToProfilePicture
        /// and for deletion in DisconnectUser, so all three must keep using it.
        /// </summary>
        private const string ProfilePicturePath = "Profilepicture.png";
        private const string Slash = "/";
        private const string _activityTempFileName = "ActivityTemp";
        private const string ActivityTempFileName = "ActivityTemp";
        private const string CurrentTrainingFileName = "CurrentTraining";
        /// <summary>
        /// Overwritten with each file parsed by ReadActivity, so after a call it holds the last
        /// activity read, whether or not that activity was synced.
        /// </summary>
        private ActivityDTO _outdoorActivity;
        /// <summary>
        /// ReadActivity replaces this list on every call and returns the same instance, so a
        /// caller's list stays shared with this object until the next call.
        /// </summary>
        private List<string> _activityList;
        private List<ActivityDTO> _allActivityList;
        /// <summary>
        /// A new ImageManager is created on every profile or rank image save; the field only keeps
        /// the most recent one.
        /// </summary>
        private ImageManager _imageManager;
        /// <summary>
        /// The database file sits inside each login folder, so every user gets a separate database.
        /// Renaming it would make the existing files unreachable by this class.
        /// </summary>
        private const string DBNAME = "dbv3.db3";

        /// <summary>
        /// Being async void, this returns to the caller at the first await and cannot be awaited. A
        /// ReadToken issued right after it can run before the new token is written.
        /// </summary>
        public async void SaveToken(Context context, string token)
        {
            using (var writer = new StreamWriter(context.OpenFileOutput(TokenFilename, FileCreationMode.Private)))
            {
                await writer.WriteAsync(token);
            }
        }

        /// <summary>
        /// Replaces the whole temporary activity file; ReadActivityTemp returns exactly the string
        /// stored here.
        /// </summary>
        public void SaveActivityTemp(Context context, string activityJson)
        {
            using (var writer = new StreamWriter(context.OpenFileOutput(ActivityTempFileName, FileCreationMode.Private)))
            {
                writer.Write(activityJson);
            }
        }

        /// <summary>
        /// Same replace-on-write rule as the temporary activity; ReadCurrentTraining gives the
        /// string back unchanged.
        /// </summary>
        public void SaveCurrentTraining(Context context, string trainingJson)
        {
            using (var writer = new StreamWriter(context.OpenFileOutput(CurrentTrainingFileName, FileCreationMode.Private)))
            {
                writer.Write(trainingJson);
            }
        }

        /// <summary>
        /// Sauvegarde le test de stress sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <param name="requirements"></param>
        public void SaveFirstStressTest(Context context, CoachingPlanRequirementsDTO requirements)
        {
            // The path is Personal + "/" + login + "/stress.test". The second StreamWriter
            // argument false means the file is overwritten, not appended to. There is no try
            // block, so a missing login folder makes the constructor throw to the caller.
            using (var writer = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "stress.test"), false))
            {
                writer.Write(JsonManager.ObjectToStringJson(requirements));
            }
        }

        /// <summary>
        /// Sauvegarde les exigences dans un fichier sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <param name="requirements"></param>
        public void SaveRequirements(Context context, CoachingPlanRequirementsDTO requirements)
        {
            // Same folder and overwrite rule as the stress test. Only the file name differs, and
            // ReadRequirements and DeleteRequirements must use the same name.
            using (var writer = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "requirements.save"), false))
            {
                writer.Write(JsonManager.ObjectToStringJson(requirements));
            }
        }
        /// <summary>
        /// Sauvegarde le test de stress sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <param name="requirements"></param>
        public void SaveWLFirstStressTest(Context context, CoachingPlanRequirementsDTO requirements)
        {
            // Stored next to stress.test under its own name, so both stress tests can exist at
            // once.
            using (var writer = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "WLStress.test"), false))
            {
                writer.Write(JsonManager.ObjectToStringJson(requirements));
            }
        }

        /// <summary>
        /// Lit le test de stress sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string ReadFirstStressTest(Context context)
        {
            try
            {
                // The pattern has no wildcard, so it can match only that exact file. If the login
                // folder is missing, enumeration throws and the catch turns this into an empty
                // string, just like a missing file.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "stress.test");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        // Returns inside the loop, so at most the first match is read. The text is
                        // returned raw, and the caller deserializes it.
                        return reader.ReadToEnd();
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Lit les exigences dans le fichier sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string ReadRequirements(Context context)
        {
            try
            {
                // Same lookup as ReadFirstStressTest with the requirements file name; absence and
                // any read error both give string.Empty.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "requirements.save");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        return reader.ReadToEnd();
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Lit le test de stress sur le filesystem
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string ReadWLFirstStressTest(Context context)
        {
            try
            {
                // Same single-file lookup for the second stress test file.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "WLStress.test");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        return reader.ReadToEnd();
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Supprime du système de fichier le training correspondant à la date passée en paramètre
        /// </summary>
        /// <param name="context"></param>
        /// <param name="startTime"></param>
        public void DeleteTraining(Context context, DateTime startTime)
        {
            // Every .training file in the login folder is read and fully deserialized to find
            // matches. There is no try block, so a missing folder or an unparsable file throws to
            // the caller.
            var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "*.training");
            foreach (var file in fileEntries)
            {
                using (var reader = new StreamReader(file))
                {
                    var trainingFile = JsonConvert.DeserializeObject<TrainingDTO>(reader.ReadToEnd());
                    // DateTime equality compares ticks, so the start time must match exactly, down
                    // to sub-second precision. Every matching file is deleted, not just the first.
                    if (startTime == trainingFile.Activity.StartTime)
                    {
                        new Java.IO.File(file).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Supprime le test de stress du filesystem
        /// </summary>
        /// <param name="context"></param>
        public void DeleteFirstStressTest(Context context)
        {
            // Java.IO.File.Delete returns false instead of throwing when the file does not exist.
            // Calling this with nothing saved is harmless, and the result is ignored.
            new Java.IO.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "stress.test")).Delete();
        }

        /// <summary>
        /// Supprime le test de stress du filesystem
        /// </summary>
        /// <param name="context"></param>
        public void DeleteRequirements(Context context)
        {
            // Same non-throwing delete for the requirements file.
            new Java.IO.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "requirements.save")).Delete();
        }

        /// <summary>
        /// Supprime le test de stress du filesystem
        /// </summary>
        /// <param name="context"></param>
        public void DeleteWLFirstStressTest(Context context)
        {
            // Same non-throwing delete for the second stress test file.
            new Java.IO.File(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "WLStress.test")).Delete();
        }

        #region Historique
        /// <summary>
        /// Récupère le test le plus récent des 30 derniers jours
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public ActivityDTO ReadLatestRecentTest(Context context)
        {
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                // The second argument true makes sqlite-net store DateTime values as ticks. That
                // is why StartTime equality in queries in this class works at tick precision.
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    // GetTableInfo returns the table's columns. An empty list means SaveActivity
                    // has never created the table for this user, so there is nothing to read.
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return null;

                    // The whole table is loaded, sorted by ascending start time, and the last
                    // match is taken, which gives the newest test. The window is strict: if now is
                    // 31 May 09:00, the cutoff is 1 May 09:00, so a test at 08:59 that day is
                    // excluded. Only the two running test types qualify.
                    var activityModel = dbConnection.Table<ActivityModel>().ToList()
                        .OrderBy(a => a.StartTime)
                        .LastOrDefault(a => a.StartTime > DateTime.Now.AddDays(-30)
                                            && (a.ActivityType == ActivityType.RunningTrainingFirstTest || a.ActivityType == ActivityType.RunningTrainingTest));
                    if (activityModel == null)
                        return null;

                    var activityHelper = new ActivityHelper();
                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();

                    // The LapModel table is created only when an activity with laps is saved, so
                    // it may not exist even when activities do.
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        // All laps are loaded and filtered in memory by the activity's LocalId,
                        // which is the link between the two tables.
                        laps = dbConnection.Table<LapModel>().ToList().Where(l => l.LocalActivityId == activityModel.LocalId).ToList();
                    }

                    var ret = activityHelper.ConvertActivityModelToActivityDTO(activityModel);
                    if (ret == null)
                        return null;

                    // When no laps are stored, Laps is left as the converter produced it.
                    if (laps.Any())
                    {
                        foreach (var elements in laps)
                        {
                            lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                        }
                        ret.Laps = lapsElement;
                    }

                    return ret;
                }
            }
            catch
            {
                // An exception gives the same null as "no recent test", so callers cannot tell the
                // two apart.
                return null;
            }
        }

        /// <summary>
        /// Supprime l'activité correspondant à la date passée en paramètre ainsi que ses tours
        /// </summary>
        /// <param name="context"></param>
        /// <param name="startTime"></param>
        public async Task DeleteActivity(Context context, DateTime startTime)
        {
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return;

                    // The row is matched on exact StartTime ticks. If nothing matches, record is
                    // null, the next line throws, and the empty catch swallows it, so nothing is
                    // deleted.
                    var record = dbConnection.Table<ActivityModel>().FirstOrDefault(a => a.StartTime == startTime);
                    // The activity row is deleted first. Its LocalId is still held in record, so
                    // the laps that point to it can be found afterwards.
                    dbConnection.Delete<ActivityModel>(record.LocalId);
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        var laps = dbConnection.Table<LapModel>().ToList().Where(l => l.LocalActivityId == record.LocalId).ToList();
                        if (laps != null)
                        {
                            foreach (var lap in laps)
                            {
                                // Laps are deleted one at a time by their own key; no cascade
                                // links the two tables.
                                dbConnection.Delete<LapModel>(lap.LocalId);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Supprime les activités de plus de 6 mois
        /// </summary>
        /// <param name="context"></param>
        public void DeleteOlderActivities(Context context)
        {
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return;

                    var activities = dbConnection.Table<ActivityModel>().ToList();
                    // The comparison uses dates only. On 15 August the cutoff is 15 February, so
                    // an activity on 15 February is kept and one on 14 February is deleted.
                    // AddMonths clamps the day, so from 31 August the cutoff is the last day of
                    // February.
                    var sixMonthAgoDate = DateTime.Now.AddMonths(-6);
                    foreach (var record in activities.FindAll(a => a.StartTime.Date < sixMonthAgoDate.Date))
                    {
                        dbConnection.Delete<ActivityModel>(record.LocalId);
                        // This check is inside the loop, and the lap table is reloaded for each
                        // deleted activity, so cost grows with activities times laps.
                        if (dbConnection.GetTableInfo("LapModel").Count != 0)
                        {
                            var laps = dbConnection.Table<LapModel>().ToList().Where(l => l.LocalActivityId == record.LocalId).ToList();
                            if (laps != null)
                            {
                                foreach (var lap in laps)
                                {
                                    dbConnection.Delete<LapModel>(lap.LocalId);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Récupère toutes les activités
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public List<ActivityDTO> GetAllActivities(Context context)
        {
            // GetLogin never throws, so building the path before the try cannot leave this method
            // through an exception.
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    var lapModelList = new List<LapModel>();
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return new List<ActivityDTO>();
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        // All laps are read once and matched to each activity in memory, instead
                        // of running one query per activity.
                        lapModelList = dbConnection.Table<LapModel>().ToList();
                    }
                    // Table<ActivityModel>() is a lazy query; the rows are read while the foreach
                    // below enumerates it.
                    var tabActivityModel = dbConnection.Table<ActivityModel>();

                    var retList = new List<ActivityDTO>();
                    var retElement = new ActivityDTO();
                    var activityHelper = new ActivityHelper();

                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();

                    foreach (var item in tabActivityModel)
                    {
                        if (lapModelList.Any())
                        {
                            // Recomputed for every activity whenever any laps exist. If the lap
                            // table is empty, laps stays the empty list created above.
                            laps = lapModelList.Where(l => l.LocalActivityId == item.LocalId).ToList();
                        }

                        retElement = activityHelper.ConvertActivityModelToActivityDTO(item);
                        if (laps.Any())
                        {
                            foreach (var elements in laps)
                            {
                                lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                            }
                            retElement.Laps = lapsElement;
                            // A fresh list is needed because the previous one now belongs to
                            // retElement. Reusing it would append the next activity's laps to this
                            // one.
                            lapsElement = new List<LapDTO>();
                        }
                        retList.Add(retElement);
                    }
                    return retList;
                }
            }
            catch (Exception)
            {
                // A failure gives the same empty list as a user with no activities.
                return new List<ActivityDTO>();
            }
        }

        /// <summary>
        /// Récupère tous les tests
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public List<ActivityDTO> GetAllTests(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    var lapModelList = new List<LapModel>();
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return new List<ActivityDTO>();
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        lapModelList = dbConnection.Table<LapModel>().ToList();
                    }
                    // Only the two running test types are kept. The filter is part of the table
                    // query and runs before ToList.
                    var tabActivityModel = dbConnection.Table<ActivityModel>()
                        .Where(a => a.ActivityType == ActivityType.RunningTrainingFirstTest || a.ActivityType == ActivityType.RunningTrainingTest).ToList();

                    var retList = new List<ActivityDTO>();
                    var retElement = new ActivityDTO();
                    var activityHelper = new ActivityHelper();

                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();

                    foreach (var item in tabActivityModel)
                    {
                        if (lapModelList.Any())
                        {
                            laps = lapModelList.Where(l => l.LocalActivityId == item.LocalId).ToList();
                        }

                        retElement = activityHelper.ConvertActivityModelToActivityDTO(item);
                        if (laps.Any())
                        {
                            foreach (var elements in laps)
                            {
                                lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                            }
                            // The laps are copied into a new list because lapsElement is cleared
                            // and reused for the next activity. Assigning it directly would empty
                            // this DTO's laps on the next Clear.
                            retElement.Laps = new List<LapDTO>();
                            foreach (var elements in lapsElement)
                            {
                                retElement.Laps.Add(elements);
                            }
                            lapsElement.Clear();
                        }
                        retList.Add(retElement);
                    }
                    return retList;
                }
            }
            catch (Exception)
            {
                // Any failure returns an empty list, the same as having no tests.
                return new List<ActivityDTO>();
            }
        }

        /// <summary>
        /// Supprime les anciennes activités pour le bidouillage
        /// </summary>
        /// <param name="context"></param>
        public void DeleteOldActivities(Context context)
        {
            // Every .json file in the login folder is deleted; these are the files ReadActivity
            // reads. There is no try block, so a missing folder throws to the caller.
            var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "*.json");
            foreach (var file in fileEntries)
            {
                new Java.IO.File(file).Delete();
            }
        }

        /// <summary>
        /// Récupère toutes les activités pour l'historique
        /// </summary>
        /// <param name="context"></param>
        public List<ActivityModel> GetAllActivitiesForHistory(Context context)
        {
            // Returns raw ActivityModel rows with no lap data and no DTO conversion. It is the
            // lightest way in this class to list activities.
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return new List<ActivityModel>();

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    return tabActivityModel.ToList();
                }
            }
            catch (Exception e)
            {
                // Unlike most readers here, the failure is recorded through Crashlytics before the
                // empty list is returned.
                Crashlytics.Instance.RecordException(e);
                return new List<ActivityModel>();
            }
        }


        public async Task<List<string>> ReadActivity(Context context)
        {
            try
            {
                _activityList = new List<string>();
                // Reads every .json file in the login folder. The order follows file enumeration,
                // not activity time.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "*.json");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        string content = await reader.ReadToEndAsync();
                        _outdoorActivity = JsonManager.ActivityStringJsonToActivityObject(content);
                        // Only activities not yet synced are kept, and their raw JSON text is
                        // returned, not the parsed object.
                        if (!_outdoorActivity.IsSynced)
                        {
                            _activityList.Add(content);
                        }
                    }
                }
                return _activityList;
            }
            catch (Exception)
            {
                // One unreadable or unparsable file makes the whole call return null, not a
                // partial list.
                return null;
            }
        }

        /// <summary>
        /// Récupère une activité grâce à son id
        /// </summary>
        /// <param name="context"></param>
        /// <param name="id"></param>
        public ActivityDTO ReadActivityWithId(Context context, int id)
        {
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    var lapModelList = new List<LapModel>();
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return null;
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        lapModelList = dbConnection.Table<LapModel>().ToList();
                    }

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    var activityHelper = new ActivityHelper();
                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();
                    // Looks the row up by LocalId, the local SQLite key, not by the remote Id. A
                    // missing row gives null, which is handed to the converter.
                    var activityModel = tabActivityModel.FirstOrDefault(a => a.LocalId == id);

                    var ret = activityHelper.ConvertActivityModelToActivityDTO(activityModel);
                    if (ret == null)
                        return null;

                    if (lapModelList.Any())
                    {
                        // Because of the ret null check above, activityModel is non-null by the
                        // time its LocalId is read here.
                        laps = lapModelList.Where(l => l.LocalActivityId == activityModel.LocalId).ToList();
                    }
                    if (laps.Any())
                    {
                        foreach (var elements in laps)
                        {
                            lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                        }
                        ret.Laps = lapsElement;
                    }

                    return ret;
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
                // On an exception this returns an empty ActivityDTO, while ReadActivityWithDate
                // returns null. Callers of the two must handle different failure values.
                return new ActivityDTO();
            }
        }

        /// <summary>
        /// Récupère une activité grâce à sa date
        /// </summary>
        /// <param name="context"></param>
        /// <param name="date"></param>
        public ActivityDTO ReadActivityWithDate(Context context, DateTime date)
        {
            try
            {
                var dbname = DBNAME;

                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    var lapModelList = new List<LapModel>();
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return null;
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        lapModelList = dbConnection.Table<LapModel>().ToList();
                    }

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    var activityHelper = new ActivityHelper();
                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();
                    // Uses exact tick equality, whereas SaveActivity matches start times to the
                    // second. A stored start of 10:00:05.250 is not found with 10:00:05.000.
                    var activityModel = tabActivityModel.FirstOrDefault(a => a.StartTime == date);

                    var ret = activityHelper.ConvertActivityModelToActivityDTO(activityModel);
                    if (ret == null)
                        return null;

                    if (lapModelList.Any())
                    {
                        laps = lapModelList.Where(l => l.LocalActivityId == activityModel.LocalId).ToList();
                    }
                    if (laps.Any())
                    {
                        foreach (var elements in laps)
                        {
                            lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                        }
                        ret.Laps = lapsElement;
                    }

                    return ret;
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
                return null;
            }
        }

        public string ReadToken(Context context)
        {
            try
            {
                // A missing file makes OpenFileInput throw, and the catch turns that into
                // string.Empty. So an empty token means "none saved".
                using (var reader = new StreamReader(context.OpenFileInput(TokenFilename)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public string ReadActivityTemp(Context context)
        {
            try
            {
                // Missing file and read error both give string.Empty.
                using (var reader = new StreamReader(context.OpenFileInput(ActivityTempFileName)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public string ReadCurrentTraining(Context context)
        {
            try
            {
                // Same empty-string rule for a missing current-training file.
                using (var reader = new StreamReader(context.OpenFileInput(CurrentTrainingFileName)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Lit le profil de l'utilisateur connecté
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public UserDTO ReadUserProfile(Context context)
        {
            // Stays null when the file is missing or deserialization throws, so callers must check
            // for null.
            UserDTO user = null;
            try
            {
                using (var reader = new StreamReader(context.OpenFileInput(UserProfileFilename)))
                {
                    user = JsonConvert.DeserializeObject<UserDTO>(reader.ReadToEnd());
                    return user;
                }
            }
            catch
            {
                return user;
            }
        }

        /// <summary>
        /// Sauvegarde le profil de l'utilisateur connecté
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public void SaveProfile(Context context, UserDTO user)
        {
            // The file is opened, and so emptied, before the try. The JSON is written before the
            // picture download, so the profile text is kept even if the picture step fails,
            // because disposing the writer flushes it.
            using (var writer = new StreamWriter(context.OpenFileOutput(UserProfileFilename, FileCreationMode.Private)))
            {
                try
                {
                    writer.Write(JsonManager.ObjectToStringJson(user));
                    // The picture is fetched and saved only when a URI is present; otherwise any
                    // previous picture file is left in place.
                    if (!string.IsNullOrEmpty(user.ProfilePictureUri))
                    {
                        _imageManager = new ImageManager();
                        Android.Graphics.Bitmap profilePictureBitmap = _imageManager.GetImageBitmapFromUrl(user.ProfilePictureUri);
                        SaveProfilePicture(context, profilePictureBitmap);
                    }
                }
                catch (Exception e)
                {
                    Crashlytics.Instance.RecordException(e);
                }
            }
        }

        /// <summary>
        /// Sauvegarde l'image de profil de l'utilisateur connecté
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private void SaveProfilePicture(Context context, Android.Graphics.Bitmap pictureBitmap)
        {
            // A null bitmap, for example from a failed download, leaves any existing picture file
            // untouched.
            if (pictureBitmap != null)
            {
                var writer = context.OpenFileOutput(ProfilePicturePath, FileCreationMode.Private);
                try
                {
                    // ExtractThumbnail scales and center-crops to exactly 500 by 500 pixels,
                    // whatever the source size or aspect ratio.
                    pictureBitmap = Android.Media.ThumbnailUtils.ExtractThumbnail(pictureBitmap, 500, 500);
                    pictureBitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, writer);
                    // The stream is not in a using block, so it is flushed and closed explicitly
                    // before the bitmap is released.
                    writer.Flush();
                    writer.Close();

                    if (!pictureBitmap.IsRecycled)
                    {
                        // Recycle frees the thumbnail's pixel memory right away. Setting the local
                        // to null only clears this method's reference.
                        pictureBitmap.Recycle();
                        pictureBitmap = null;
                    }
                }
                catch (Exception e)
                {
                    Crashlytics.Instance.RecordException(e);
                }
            }
        }

        /// <summary>
        /// Retourne le chemin absolut du fichier de l'image de profil de l'utilisateur
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string GetPathToProfilePicture(Context context)
        {
            // FilesDir is the directory that OpenFileOutput writes to, so this points at the file
            // written by SaveProfilePicture. The path is returned whether or not the file exists.
            return System.IO.Path.Combine(context.FilesDir.AbsolutePath, ProfilePicturePath);
        }


        /// <summary>
        /// Sauvegarde l'image de rank de l'utilisateur connecté
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public void SaveGamificationRankImageBitmap(Context context, string rankImageUri, string rankLabel)
        {
            try
            {
                // Both values are required. The label becomes the file name, so
                // GetPathToGamificationRankImage must be given the same label to find the image.
                if (!string.IsNullOrEmpty(rankImageUri) && !string.IsNullOrEmpty(rankLabel))
                {
                    _imageManager = new ImageManager();
                    Android.Graphics.Bitmap rankImageBitmap = _imageManager.GetImageBitmapFromUrl(rankImageUri);
                    if (rankImageBitmap != null)
                    {
                        // The file name is the label plus ".png", so the label must be valid as a
                        // file name. Saving a rank with the same label replaces the earlier image.
                        var writer = context.OpenFileOutput(rankLabel + ".png", FileCreationMode.Private);
                        try
                        {
                            rankImageBitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, writer);
                            writer.Flush();
                            writer.Close();

                            if(!rankImageBitmap.IsRecycled)
                            {
                                rankImageBitmap.Recycle();
                                rankImageBitmap = null;
                            }
                        }
                        catch (Exception e)
                        {
                            // Errors while compressing or writing are recorded through
                            // Crashlytics. Errors before that point, such as a failed download
                            // call, reach the outer catch and are dropped without a record.
                            Crashlytics.Instance.RecordException(e);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Retourne le chemin absolut du fichier de l'image de rank de l'utilisateur
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string GetPathToGamificationRankImage(Context context, string rankLabel)
        {
            try
            {
                // Builds the path from FilesDir and the label without checking that the file
                // exists.
                return System.IO.Path.Combine(context.FilesDir.AbsolutePath, rankLabel + ".png");
            }
            catch(Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Sauvegarde l'activité dans la BDD
        /// </summary>
        /// <param name="context"></param>
        /// <param name="activity"></param>
        public void SaveActivity(Context context, ActivityDTO activity)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            var activityModel = new ActivityModel();
            var activityHelper = new ActivityHelper();
            try
            {
                // Converted before the database is opened, so a conversion error ends the method
                // silently in the catch below.
                activityModel = activityHelper.ConvertActivityDTOToActivityModel(activity);


                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    // An empty column list means the table does not exist yet for this user.
                    var columns = dbConnection.GetTableInfo("ActivityModel");
                    if (columns.Count == 0)
                    {
                        dbConnection.CreateTable<ActivityModel>();
                    }
                    else
                    {
                        // Compares the model's property names with the table's columns. If the
                        // model has a property with no column, CreateTable is called again, and
                        // sqlite-net then adds the missing columns while keeping existing rows.
                        var existingColumns = columns.Select(i => i.Name).ToList();
                        if (activityModel.GetType().GetProperties().Select(m => m.Name).ToList()
                                                        .Except(existingColumns).ToList().Count() > 0)
                        {
                            dbConnection.CreateTable<ActivityModel>();
                        }

                    }

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    // Matches an existing row by start time to the second, ignoring sub-second
                    // parts. A stored 08:15:30.400 matches an incoming 08:15:30.900, so the same
                    // activity saved twice updates one row.
                    var activityDB = tabActivityModel.ToList().FirstOrDefault(a => a.StartTime.Year == activity.StartTime.Year
                                                                                && a.StartTime.Month == activity.StartTime.Month
                                                                                && a.StartTime.Day == activity.StartTime.Day
                                                                                && a.StartTime.Hour == activity.StartTime.Hour
                                                                                && a.StartTime.Minute == activity.StartTime.Minute
                                                                                && a.StartTime.Second == activity.StartTime.Second);
                    if (activityDB == null)
                    {
                        // The new row's LocalId is assigned by the database, so it is not yet
                        // known from activityModel here.
                        dbConnection.Insert(activityModel);

                        if (activity.Laps != null && activity.Laps.Any())
                        {
                            // Re-reads the row by the same second-level key to get the LocalId the
                            // insert assigned. activityDB was null, so only the new row can match.
                            var id = tabActivityModel.ToList().FirstOrDefault(a => a.StartTime.Year == activity.StartTime.Year
                                                                                && a.StartTime.Month == activity.StartTime.Month
                                                                                && a.StartTime.Day == activity.StartTime.Day
                                                                                && a.StartTime.Hour == activity.StartTime.Hour
                                                                                && a.StartTime.Minute == activity.StartTime.Minute
                                                                                && a.StartTime.Second == activity.StartTime.Second).LocalId;
                            // The lap table is created only when the first lap is stored.
                            if (dbConnection.GetTableInfo("LapModel").Count == 0)
                            {
                                dbConnection.CreateTable<LapModel>();
                            }
                            var lapHelper = new LapHelper();
                            var lapModel = new LapModel();

                            foreach (var item in activity.Laps)
                            {
                                // Each lap is tied to its activity through the LocalId found
                                // above.
                                lapModel = (lapHelper.ConvertLapDTOToLapModel(item, id));
                                dbConnection.Insert(lapModel);
                            }
                        }
                    }
                    else if (activityModel.LocationPoints != null && activityModel.LocationPoints.Count() >= activityDB.LocationPoints.Count())
                    {
                        // Reusing the stored LocalId makes Update overwrite the existing row
                        // instead of adding one.
                        activityModel.LocalId = activityDB.LocalId;
                        dbConnection.Update(activityModel);
                        if (activity.Laps != null && activity.Laps.Any())
                        {
                            if (dbConnection.GetTableInfo("LapModel").Count == 0)
                            {
                                dbConnection.CreateTable<LapModel>();
                            }
                            var lapHelper = new LapHelper();
                            var lapModel = new LapModel();
                            var laps = dbConnection.Table<LapModel>();
                            foreach (var item in activity.Laps)
                            {
                                // Looks for a stored lap by start time to the second, searching
                                // the whole lap table rather than only this activity's laps.
                                var storedLap = laps.ToList().FirstOrDefault(a => a.StartTime.Year == activity.StartTime.Year
                                                                                && a.StartTime.Month == item.StartTime.Month
                                                                                && a.StartTime.Day == item.StartTime.Day
                                                                                && a.StartTime.Hour == item.StartTime.Hour
                                                                                && a.StartTime.Minute == item.StartTime.Minute
                                                                                && a.StartTime.Second == item.StartTime.Second);

                                lapModel = lapHelper.ConvertLapDTOToLapModel(item, activityModel.LocalId);
                                if (storedLap == null)
                                {
                                    dbConnection.Insert(lapModel);
                                }
                                else
                                {
                                    // A matched lap keeps its stored LocalId but is given this
                                    // activity's LocalId as its parent by the conversion above.
                                    lapModel.LocalId = storedLap.LocalId;
                                    dbConnection.Update(lapModel);
                                }
                            }
                        }
                    }
                    
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Being async void, the folder creation after the await may still be pending when the
        /// caller continues. Every per-user method depends on the login file and the folder both
        /// existing.
        /// </summary>
        public async void SaveLogin(Context context, AuthenticationDTO userToAuthenticate)
        {
            using (var writer = new StreamWriter(context.OpenFileOutput("login", FileCreationMode.Private)))
            {
                await writer.WriteAsync(userToAuthenticate.Email);
            }
            // The email becomes the folder name, so each login gets its own files and database
            // under the Personal folder.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + userToAuthenticate.Email;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// A missing login file gives string.Empty. Per-user paths then become the Personal folder
        /// plus "/", so files such as "plan" land directly in the Personal folder.
        /// </summary>
        public string GetLogin(Context context)
        {
            try
            {
                using (var reader = new StreamReader(context.OpenFileInput("login")))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public void DisconnectUser()
        {
            // On Xamarin.Android the Personal folder is the directory Context.OpenFileOutput
            // writes to, so these paths reach the files written by the save methods.
            string root = string.Format("{0}", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            var file = Path.Combine(root, TokenFilename);
            var file2 = Path.Combine(root, "login");
            var file3 = Path.Combine(root, UserProfileFilename);
            var file4 = Path.Combine(root, ProfilePicturePath);

            var myFile = new Java.IO.File(file);
            var myFile2 = new Java.IO.File(file2);
            var myFile3 = new Java.IO.File(file3);
            var myFile4 = new Java.IO.File(file4);

            // Only the token, login, profile and picture files are deleted. The login folder with
            // its database, plan and trainings, and the settings and belt files, stay on disk and
            // are found again when the same email logs in.
            myFile.Delete();
            myFile2.Delete();
            myFile3.Delete();
            myFile4.Delete();
        }

        public void SaveLastBeltAdress(Context context, string lastBeltAdress)
        {
            // Stored in the private files area, not the login folder, so the value is shared by
            // every user of the device.
            using (var writer = new StreamWriter(context.OpenFileOutput(LastBeltFilename, FileCreationMode.Private)))
            {
                writer.Write(lastBeltAdress);
            }
        }

        public string ReadLastBeltAdress(Context context)
        {
            try
            {
                // Missing file gives string.Empty.
                using (var reader = new StreamReader(context.OpenFileInput(LastBeltFilename)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public void DeleteBelt(Context context)
        {
            try
            {
                // Deletes through FilesDir, the same place OpenFileOutput wrote the file. The
                // delete does not throw when the file is absent.
                new Java.IO.File(context.FilesDir, LastBeltFilename).Delete();
            }
            catch (Exception)
            {

            }

        }

        #region CoachingPlan
        /// <summary>
        /// Récupère le coachingPlan
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public SubCycleDTO GetPlanAsync(Context context)
        {
            // Despite its name, this runs synchronously and returns the plan directly. The result
            // is null when there is no plan file, no login folder, or the JSON does not parse.
            try
            {
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "plan");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        // Only the first match is read; the exact-name pattern can match one file
                        // at most.
                        return JsonConvert.DeserializeObject<SubCycleDTO>(reader.ReadToEnd());
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sauvegarde le plan en local
        /// </summary>
        /// <param name="context"></param>
        /// <param name="plan"></param>
        public void SavePlan(Context context, string plan)
        {
            // The string is stored as given without validation. An unparsable plan only shows up
            // later as null from GetPlanAsync.
            using (var writer = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "plan"), false))
            {
                writer.Write(plan);
            }
        }

        /// <summary>
        /// Supprime le plan en local
        /// </summary>
        /// <param name="context"></param>
        public void DeletePlanLocally(Context context)
        {
            // Silent when no plan exists, because Java.IO.File.Delete only returns false in that
            // case.
            new Java.IO.File(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "plan")).Delete();
        }
        #endregion

        #region Training
        public void SaveUnsyncTraining(Context context, string training)
        {
            try
            {
                // The file name is "Training" followed by day, month, year, hour, minute and
                // second, then ".training". Day 5, month 3, year Y and time 09:07:03 give
                // Training0503Y090703.training.
                var myStringBuilder = new System.Text.StringBuilder();
                myStringBuilder.Append(TrainingFileName);
                var dt = DateTime.Now;
                // The date parts are zero-padded, so names can only collide within the same
                // second. A collision overwrites the earlier training.
                myStringBuilder.Append(string.Format("{0:D2}{1:D2}{2}{3:D2}{4:D2}{5:D2}", dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute, dt.Second));
                myStringBuilder.Append(".training");

                // Written into the login folder with overwrite. Any error, including a missing
                // folder, is rethrown to the caller.
                using (var writer = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), myStringBuilder.ToString()), false))
                {
                    writer.Write(training);
                }
            }
            catch
            {
                throw;
            }
        }

        public async Task<List<string>> ReadTraining(Context context)
        {
            try
            {
                List<string> trainingList = new List<string>();
                // Every .training file is read raw, in file enumeration order rather than by time.
                // Errors propagate to the caller.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "*.training");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        string content = await reader.ReadToEndAsync();
                        trainingList.Add(content);
                    }
                }
                return trainingList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Récupère le nombre de FIT non synchro en local
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public int GetUnsyncFits(Context context)
        {
            try
            {
                var dbname = DBNAME;
                var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
                int unsyncedFitPoints = 0;
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return 0;

                    // The whole table is loaded, and only activities not yet synced are
                    // considered.
                    var unsyncActivites = dbConnection.Table<ActivityModel>().ToList().FindAll(a => !a.IsSynced);
                    if (unsyncActivites == null || !unsyncActivites.Any())
                        return 0;

                    // The distribution gives the FitPoints value for each activity type; the
                    // matching entry is added once per qualifying activity.
                    var allFitPointsDistribution = FitStorageManager.GetAllFitPointsDistribution();

                    foreach (var activity in unsyncActivites)
                    {
                        // The speed bounds are strict, so an average of exactly 2 or 22 does not
                        // qualify. Non-outdoor activities never count.
                        if (activity.FieldType == FieldType.Outdoor && activity.AverageSpeed > 2
                            && activity.AverageSpeed < 22)
                        {
                            // && binds tighter than ||, so each type is paired with its own
                            // minimum duration: Running over 15 minutes, Cycling and
                            // RunningTrainingTest over 30, and RunningTrainingFirstTest of any
                            // length. A 15-minute run does not count; a 16-minute run does.
                            if (activity.ActivityType == ActivityType.Running &&
                                activity.TotalDuration > TimeSpan.FromMinutes(15) ||
                                activity.ActivityType == ActivityType.Cycling &&
                                activity.TotalDuration > TimeSpan.FromMinutes(30) ||
                                activity.ActivityType == ActivityType.RunningTrainingTest &&
                                activity.TotalDuration > TimeSpan.FromMinutes(30) ||
                                activity.ActivityType == ActivityType.RunningTrainingFirstTest)
                            {
                                unsyncedFitPoints += allFitPointsDistribution.FirstOrDefault(d => d.ActivityType == activity.ActivityType).FitPoints;
                            }
                        }
                    }

                    return unsyncedFitPoints;
                }
            }
            catch
            {
                // Any exception makes the total 0, the same as having nothing unsynced.
                return 0;
            }
        }

        /// <summary>
        /// Supprime le training local si synced
        /// </summary>
        /// <param name="context"></param>
        public void DeleteTrainingSynced(Context context, TrainingDTO training)
        {
            try
            {
                // The catch is outside the loop, so one unreadable or unparsable file stops the
                // scan and later files are not checked.
                var fileEntries = Directory.EnumerateFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "*.training");
                foreach (var file in fileEntries)
                {
                    using (var reader = new StreamReader(file))
                    {
                        var trainingFile = JsonConvert.DeserializeObject<TrainingDTO>(reader.ReadToEnd());
                        // Matched on Id, unlike DeleteTraining, which matches on the activity
                        // start time.
                        if (training.Id == trainingFile.Id)
                        {
                            new Java.IO.File(file).Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }
        }
        #endregion

        public void SaveSettings(Context context, string settingsJson)
        {
            // Written to the private files area, not the login folder, so settings are shared by
            // every user of the device.
            using (var writer = new StreamWriter(context.OpenFileOutput(SettingsFilename, FileCreationMode.Private)))
            {
                writer.Write(settingsJson);
            }
        }

        public string LoadSettings(Context context)
        {
            try
            {
                // Returns string.Empty when nothing has been saved.
                using (var reader = new StreamReader(context.OpenFileInput(SettingsFilename)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Remplace la liste d'identifiants d'activité à supprimer dans le fichier
        /// </summary>
        /// <param name="context"></param>
        /// <param name="ids"></param>
        public void ReplaceIdOfActivityToDelete(Context context, List<int> ids)
        {
            try
            {
                // Replaces the file with a JSON array of the given ids, for example [3,7]. Errors
                // are rethrown.
                System.IO.File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "activityToDeleteIds"), JsonConvert.SerializeObject(ids));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Récupère la liste d'identifiants d'activité à supprimer
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public List<int> GetIdsOfActivitiesToDelete(Context context)
        {
            try
            {
                // Returns null, not an empty list, when the file is missing or unreadable, so
                // callers must check for null.
                return JsonConvert.DeserializeObject<List<int>>(System.IO.File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "activityToDeleteIds")));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Ajoute l'identifiant d'une activité à le liste
        /// </summary>
        /// <param name="context"></param>
        /// <param name="id"></param>
        public void AddIdOfActivityToDelete(Context context, int id)
        {
            try
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), "activityToDeleteIds");
                List<int> result = new List<int>();
                // A read-modify-write of the whole list. Duplicates are not filtered, so adding 7
                // to [3,7] stores [3,7,7].
                if (System.IO.File.Exists(path))
                {
                    result = JsonConvert.DeserializeObject<List<int>>(System.IO.File.ReadAllText(path));
                    result.Add(id);
                }
                else
                {
                    result = new List<int>();
                    result.Add(id);
                }
                System.IO.File.WriteAllText(path, JsonConvert.SerializeObject(result));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Counts every ActivityModel row, whatever its activity type.
        /// </summary>
        public int GetRunsCount(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return 0;

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    // The rows are loaded into a list only to be counted.
                    return tabActivityModel.ToList().Count();
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public List<int> GetAllRemoteActivitiesIds(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            // There is no try block here, so database errors reach the caller instead of giving an
            // empty list.
            using (var dbConnection = new SQLiteConnection(dbPath, true))
            {
                if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                    return new List<int>();

                var tabActivityModel = dbConnection.Table<ActivityModel>();
                // Rows whose Id is 0 are left out; the others are returned in table order.
                return tabActivityModel.Where(a => a.Id != 0).ToList().Select(a => a.Id).ToList();
            }
        }

        public List<ActivityDTO> GetAllUnSyncedActivities(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    var lapModelList = new List<LapModel>();
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return new List<ActivityDTO>();
                    if (dbConnection.GetTableInfo("LapModel").Count != 0)
                    {
                        lapModelList = dbConnection.Table<LapModel>().ToList();
                    }
                    // IsSynced is filtered in memory after the whole table has been loaded.
                    var tabActivityModel = dbConnection.Table<ActivityModel>().ToList().Where(l => l.IsSynced == false).ToList();

                    var retList = new List<ActivityDTO>();
                    var retElement = new ActivityDTO();
                    var activityHelper = new ActivityHelper();

                    var lapHelper = new LapHelper();
                    var laps = new List<LapModel>();
                    var lapsElement = new List<LapDTO>();

                    foreach (var item in tabActivityModel)
                    {
                        if (lapModelList.Any())
                        {
                            laps = lapModelList.Where(l => l.LocalActivityId == item.LocalId).ToList();
                        }

                        retElement = activityHelper.ConvertActivityModelToActivityDTO(item);
                        // A single failed conversion makes the whole result null and discards the
                        // activities already gathered.
                        if (retElement == null)
                            return null;
                        if (laps.Any())
                        {
                            foreach (var elements in laps)
                            {
                                lapsElement.Add(lapHelper.ConvertLapModelToLapDTO(elements));
                            }
                            // Copied into a new list for the same reason as in GetAllTests:
                            // lapsElement is cleared and reused for the next activity.
                            retElement.Laps = new List<LapDTO>();
                            foreach (var elements in lapsElement)
                            {
                                retElement.Laps.Add(elements);
                            }
                            lapsElement.Clear();
                        }
                        retList.Add(retElement);
                    }
                    return retList;
                }
            }
            catch
            {
                // Failure returns null here, where GetAllActivities returns an empty list.
                return null;
            }
        }

        public int GetUnSyncedActivitiesCount(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return 0;
                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    // The count with a predicate runs on the table query, so sqlite-net can count
                    // without loading the rows.
                    return tabActivityModel.Count(l => l.IsSynced == false);
                }
            }
            catch
            {
                return 0;
            }
        }

        public void DeleteRemoteDeletedActivities(Context context, List<int> ids)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            using (var dbConnection = new SQLiteConnection(dbPath, true))
            {
                if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                    return;
                // Synced local rows whose Id is not in ids are removed. With local synced Ids
                // {4,5,9} and ids {4,9}, only 5 is deleted. Unsynced rows are never touched, and
                // ids must not be null.
                var idsToDelete = dbConnection.Table<ActivityModel>().ToList().Where(l => l.IsSynced).Select(l => l.Id).ToList().Except(ids).ToList();
                foreach (var item in idsToDelete)
                {
                    // First rather than FirstOrDefault is safe here, because each Id came from a
                    // row that was just read.
                    var record = dbConnection.Table<ActivityModel>().First(l => l.Id == item);
                    dbConnection.Delete(record);
                }
            }
        }

        public int GetMonthActivityCount(System.DateTime starttime, ActivityType activityType, Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return 0;

                    // The window is counted back from the given start time, not from now, and has
                    // no upper bound, so later activities also count. Only rows with positive
                    // SessionFitPoints and the given type count.
                    var thirtyDaysEarlier = starttime.AddDays(-30);
                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    return tabActivityModel.Count(a => a.StartTime > thirtyDaysEarlier && a.SessionFitPoints > 0 && a.ActivityType == activityType);
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int CountLastHourFitActivities(System.DateTime starttime, Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return 0;

                    // With a start time of 14:30, rows starting after 13:30 with positive
                    // SessionFitPoints count, whatever their type.
                    var oneHourEarlier = starttime.AddHours(-1);
                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    return tabActivityModel.Count(a => a.StartTime > oneHourEarlier && a.SessionFitPoints > 0);
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void FixCorruptActivities(Context context)
        {
            var dbname = DBNAME;

            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Slash + GetLogin(context), dbname);
            try
            {
                using (var dbConnection = new SQLiteConnection(dbPath, true))
                {
                    if (dbConnection.GetTableInfo("ActivityModel").Count == 0)
                        return;

                    var tabActivityModel = dbConnection.Table<ActivityModel>();
                    // A StopTime of DateTime.MinValue marks a stop time that was never set, and
                    // only unsynced rows are repaired. ToList fetches the rows before the loop, so
                    // updates do not run while the query is still reading.
                    foreach(var item in tabActivityModel.Where(l => l.IsSynced == false && l.StopTime == DateTime.MinValue).ToList())
                    {
                        // Rebuilds the stop time from the stored values: a start at 10:00 with a
                        // duration of 45 minutes gives 10:45.
                        item.StopTime = item.StartTime + item.TotalDuration;
                        dbConnection.Update(item);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
