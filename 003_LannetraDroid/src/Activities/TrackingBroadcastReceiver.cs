/*
 * Two broadcast receivers pass Android broadcasts on to the TrackingActivity they get when
 * constructed. One reads the battery level extra and asks the activity to stop when the level is
 * low. The other reads an "Action" string extra, unpacks the extras that action carries, and calls
 * the matching activity method.
 */
using System;
using Android.App;
using Android.Content;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using Newtonsoft.Json;

namespace LanneTra.Droid.Activities
{
    public class BatteryBroadcastReceiver : BroadcastReceiver
    {
        private readonly TrackingActivity _caller;

        public BatteryBroadcastReceiver(TrackingActivity caller)
        {
            _caller = caller;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // A missing "level" extra gives 0, so the check below skips 0 as well as anything of 5
            // or more; only levels 1 to 4 trigger the stop.
            var batteryLevel = intent.GetIntExtra("level",0);
            if (batteryLevel != 0 && batteryLevel < 5)
            {
                _caller.LowBatteryAutoStop();
            }
        }
    }

    public class TrackingBroadcastReceiver : BroadcastReceiver
    {
        private readonly TrackingActivity _caller;

        public TrackingBroadcastReceiver(TrackingActivity caller)
        {
            _caller = caller;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // While the activity reports IsBackground, every broadcast is dropped rather than
            // queued, so updates sent then never reach the UI.
            if (!_caller.IsBackground)
            {
                string action = intent.GetStringExtra("Action");
                switch (action)
                {
                    case "CanStart":
                        _caller.ToggleCanStartRun(intent.GetBooleanExtra("CanStart", false));
                        break;

                    case "Countdown":
                        // A missing extra falls back to 10.
                        _caller.UpdateCountdown(intent.GetIntExtra("Countdown", 10));
                        break;

                    case "StartTracking":
                        _caller.StartTracking();
                        break;

                    case "Duration":
                        var duration = intent.GetIntExtra("duration", 0);

                        // The service sends whole seconds, so 90 becomes a duration of 1:30.
                        _caller.Duration = TimeSpan.FromSeconds(duration);
                        break;

                    case "UpdateInstants":
                        // Paces travel as long tick counts and are turned back into TimeSpan
                        // values here; a missing extra gives a zero pace.
                        _caller.SetInstants(intent.GetDoubleExtra("InstantSpeed", 0), TimeSpan.FromTicks(intent.GetLongExtra("InstantPace", 0)));
                        break;

                    case "UpdateRaceData":
                        // The last location point arrives as JSON text and is deserialized into a
                        // LocationPointDTO.
                        _caller.SetRaceData(intent.GetDoubleExtra("AverageSpeed", 0), intent.GetDoubleExtra("TotalDistance", 0),
                        TimeSpan.FromTicks(intent.GetLongExtra("AveragePace", 0)), intent.GetDoubleExtra("ElevationGain", 0), intent.GetDoubleExtra("ElevationLoss", 0), TimeSpan.FromTicks(intent.GetLongExtra("LastKMPace", 0)),
                        JsonConvert.DeserializeObject<LocationPointDTO>(intent.GetStringExtra("LastLocationPoint")));
                        break;

                    case "SetMapPosition":
                        // The parcelable extra is cast straight to an Android Location.
                        _caller.SetMapPosition((Android.Locations.Location)(intent.GetParcelableExtra("Location")));
                        break;

                    case "PauseUI":
                        _caller.PauseUI();
                        break;

                    case "ResumeUI":
                        _caller.ResumeUI();
                        break;

                    case "UpdateSattelite":
                        // A missing accuracy extra falls back to 101.
                        _caller.SetGpsSignalIndicator(intent.GetIntExtra("Accuracy", 101));
                        break;

                    case "GPSLost":
                        _caller.ShowGpsLostPopup();
                        break;

                    case "UpdateHRUI":
                        // The flag is set before the payload check, so any UpdateHRUI broadcast
                        // marks heart rate as available, even one with an empty "HR" extra.
                        _caller._isHeartrateAvailable = true;
                        var newHRData = intent.GetStringExtra("HR");
                        if (!string.IsNullOrEmpty(newHRData))
                        {
                            _caller.UpdateHeartrateData(JsonConvert.DeserializeObject<HeartRateDTO>(newHRData));
                        }
                        break;

                    case "UpdateAvgHR":
                        _caller.UpdateAverageHeartrate(intent.GetIntExtra("HR", 0));
                        break;

                    case "UpdateLap":
                        _caller.UpdateLaps();
                        break;

                    case "GoToManualTracking":
                        _caller.GoToManualTrackingDataPopUp();
                        break;

                    case "ChangeActivityType":
                        // The int extra is cast to ActivityType, and a missing extra gives the
                        // enum value 0.
                        _caller.ChangeActivityType(((ActivityType)intent.GetIntExtra("activityType", 0)), intent.GetBooleanExtra("indoor", false));
                        break;

                    // Unknown or missing actions are ignored.
                    default:
                        break;
                }
            }
        }
    }
}
