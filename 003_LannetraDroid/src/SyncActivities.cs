/*
 * Synchronizes workout activities between local storage and a remote API and publishes progress
 * through static IsSyncingStatic fields. SyncDeletedLocalyActivities starts the chain, but only on
 * a connected network. It calls SyncDeletedRemotelyActivities, which calls SyncUnsyncActivities,
 * which calls SyncSynchedActivities; each of these calls is made without awaiting it. Progress
 * moves to 0.1 after local deletions, 0.2 after remote deletions and 0.6 after uploads, then
 * reaches 1 after downloads, when IsSyncing is cleared and the sync time is saved. Each step
 * catches its failures and records them in Crashlytics, then continues the chain.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using Android.Content;
using CrashlyticsKit;
using LanneTra.BLL.Requests;
using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using Newtonsoft.Json;

namespace LanneTra.Droid
{
    public class SyncActivities
    {
        #region Variables
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        LocalStorageManager _localStorageManager;
        /// <summary>
        /// Created only in SyncDeletedLocalyActivities; the remote-deletion and download steps call
        /// through it.
        /// </summary>
        IApiRequests _requests;
        List<ActivityDTO> _activityList;
        Context _applicationContext;
        string _token;
        SettingsApp _settings;
        #endregion

        #region Constructor
        /// <summary>
        /// _settings is the shared singleton instance, so stamping LastTimeSync on it later also
        /// changes what other GetSettings callers see.
        /// </summary>
        public SyncActivities(Context context)
        {
            _applicationContext = context;
            _resourceManager = Resources.Strings.Resources.ResourceManager;
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            _localStorageManager = new LocalStorageManager();
            _settings = SettingsSingleton.GetInstance(_applicationContext).GetSettings();
        }
        #endregion

        #region Methods
        public async Task SyncDeletedLocalyActivities()
        {
            Crashlytics.Instance.Log("OnSyncDeletedLocalyActivities");
            _token = _localStorageManager.ReadToken(_applicationContext);
            _activityList = new List<ActivityDTO>();
            _requests = new JsonApiRequests();
            // ActiveNetworkInfo is null when there is no active network, so offline devices skip
            // the whole chain and no progress state is touched.
            var networkInfo = ((Android.Net.ConnectivityManager)_applicationContext.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;

            if(networkInfo != null && networkInfo.IsConnected)
            {
                // Shared progress state is reset before any request, so a UI polling these fields
                // starts from zero.
                IsSyncingStatic.IsSyncing = true;
                IsSyncingStatic.Done = 0;
                IsSyncingStatic.Total = 0;
                IsSyncingStatic.Progress = 0;
                IsSyncingStatic.State = SyncState.Deleting;

                var _idsToDelete = _localStorageManager.GetIdsOfActivitiesToDelete(_applicationContext);
                // The delete request is sent only when local storage has pending ids.
                if (_idsToDelete != null && _idsToDelete.Any())
                {
                    try
                    {
                        var _deletedActivities = await _requests.SendActivitiesIdsForDeleteAsync(_token, _idsToDelete);
                        // The ids the server reports as deleted are handed back to local storage.
                        _localStorageManager.ReplaceIdOfActivityToDelete(_applicationContext, _deletedActivities);
                    }
                    catch (Exception e)
                    {
                        Crashlytics.Instance.RecordException(e);
                    }
                }

                IsSyncingStatic.Progress = 0.1f;
                SyncDeletedRemotelyActivities();
            }
            Crashlytics.Instance.Log("EndSyncDeletedLocalyActivities");
        }

        public async Task SyncDeletedRemotelyActivities()
        {
            Crashlytics.Instance.Log("OnSyncDeletedRemotelyActivities");
            try
            {
                // The server's list of activity ids goes to local storage; Reload is raised only
                // when a list actually came back.
                var idsActivitiesRemote = await _requests.GetActivitiesIdsFromApiAsync(_token);
                if (idsActivitiesRemote != null)
                {
                    await Task.Run(() => _localStorageManager.DeleteRemoteDeletedActivities(_applicationContext, idsActivitiesRemote));
                    IsSyncingStatic.Reload = true;
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }

            IsSyncingStatic.Progress = 0.2f;
            await Task.Delay(500);
            _localStorageManager.FixCorruptActivities(_applicationContext);
            SyncUnsyncActivities();
            Crashlytics.Instance.Log("EndSyncDeletedRemotelyActivities");
        }

        public async Task SyncUnsyncActivities(bool thenDownloadSynced = true)
        {
            Crashlytics.Instance.Log("OnSyncUnsyncActivities");
            List<ActivityDTO> activitiesToSyncOut = new  List<ActivityDTO>();
            // Starts at 1 so Done shows the 1-based position of the activity currently being sent.
            int doneCounter = 1;
            activitiesToSyncOut = await Task.Run(() => _localStorageManager.GetAllUnSyncedActivities(_applicationContext));
            if (activitiesToSyncOut != null && activitiesToSyncOut.Any())
            {
                // The uploads share 0.4 of the bar; with 4 activities each adds 0.1, taking
                // Progress from 0.2 to 0.6.
                float progress = (float)0.4 / (float)activitiesToSyncOut.Count;
                IsSyncingStatic.State = SyncState.Sending;
                IsSyncingStatic.Total = activitiesToSyncOut.Count;
                var token = _localStorageManager.ReadToken(_applicationContext);
                foreach (var activity in activitiesToSyncOut)
                {
                    IsSyncingStatic.Done = doneCounter;
                    try
                    {
                        // A failed upload is logged and skipped, and the activity is not marked
                        // synced or saved, so a later run picks it up again.
                        ActivityDTO result = await Services.RequestsSingleton.Instance.SendActivity(_applicationContext, JsonConvert.SerializeObject(activity));
                        // The server-assigned Id and SessionFitPoints are copied onto the local
                        // record before it is saved as synced.
                        activity.Id = result.Id;
                        activity.SessionFitPoints = result.SessionFitPoints;
                        activity.IsSynced = true;
                        _localStorageManager.SaveActivity(_applicationContext, activity);
                    }
                    catch (Exception e)
                    {
                        Crashlytics.Instance.RecordException(e);
                    }

                    doneCounter++;
                    IsSyncingStatic.Progress = IsSyncingStatic.Progress + progress;
                    IsSyncingStatic.Reload = true;
                }
            }
            // Forced to 0.6 so the bar lands in the same place whether there were zero uploads or
            // many.
            IsSyncingStatic.Progress = 0.6f;
            // With false, the chain stops here and IsSyncing is left true by this method.
            if (thenDownloadSynced)
            {
                SyncSynchedActivities();
            }
            Crashlytics.Instance.Log("OnSyncUnsyncActivities");
        }

        public async Task SyncSynchedActivities()
        {
            Crashlytics.Instance.Log("OnSyncSyncedActivities");
            IsSyncingStatic.State = SyncState.Receiving;
            int doneCounter = 1;
            try
            {
                // The locally known remote ids are sent with the token in the download request.
                var activitiesIds = await Task.Run(() => _localStorageManager.GetAllRemoteActivitiesIds(_applicationContext));
                var token = _localStorageManager.ReadToken(_applicationContext);
                try
                {
                    _activityList = await _requests.SyncActivitiesAsync(token, activitiesIds);
                    if (_activityList.Any())
                    {
                        // Downloads fill the remaining 0.4; with 8 activities each adds 0.05,
                        // moving Progress from 0.6 to 1.0.
                        float progress = (float)0.4 / (float)_activityList.Count;
                        IsSyncingStatic.Total = _activityList.Count;
                        foreach (var activity in _activityList)
                        {
                            IsSyncingStatic.Done = doneCounter;
                            // Downloaded activities are marked synced before saving, so the next
                            // upload pass does not send them back.
                            activity.IsSynced = true;
                            await Task.Run(() =>
                            {
                                _localStorageManager.SaveActivity(_applicationContext, activity);
                            });

                            doneCounter++;
                            IsSyncingStatic.Progress = IsSyncingStatic.Progress + progress;
                            IsSyncingStatic.Reload = true;
                            await Task.Delay(200);
                        }
                    }
                }
                catch (Exception e)
                {
                    Crashlytics.Instance.RecordException(e);
                }
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }

            // Reached whether the download succeeded or failed, so LastTimeSync is updated in both
            // cases; it is also persisted as JSON so it survives a restart.
            var settingsSingleton= SettingsSingleton.GetInstance(_applicationContext);
            _settings.LastTimeSync = DateTime.Now;
            settingsSingleton.UpdateSingle(_settings);
            _localStorageManager.SaveSettings(_applicationContext, JsonConvert.SerializeObject(settingsSingleton.GetSettings()));

            // Marks the end of the whole chain for the UI.
            IsSyncingStatic.Progress = 1;
            IsSyncingStatic.IsSyncing = false;
            Crashlytics.Instance.Log("EndSyncSyncedActivities");
        }

        /// <summary>
        /// Uploads a single activity outside the chain. The same instance is always returned,
        /// carrying the server Id and IsSynced only if the send succeeded.
        /// </summary>
        public async Task<ActivityDTO> SyncActivity(ActivityDTO activity)
        {
            var token = _localStorageManager.ReadToken(_applicationContext);
            try
            {
                ActivityDTO result = await Services.RequestsSingleton.Instance.SendActivity(_applicationContext, JsonConvert.SerializeObject(activity));
                activity.Id = result.Id;
                activity.SessionFitPoints = result.SessionFitPoints;
                activity.IsSynced = true;
                _localStorageManager.SaveActivity(_applicationContext, activity);
            }
            catch (Exception e)
            {
                Crashlytics.Instance.RecordException(e);
            }

            return activity;
        }

        /// <summary>
        /// Runs the local deletion of older activities on a thread-pool thread.
        /// </summary>
        public async Task CleanOldActiviesAsync()
        {
            await Task.Run(() => _localStorageManager.DeleteOlderActivities(_applicationContext));
        }
        #endregion
    }
}
