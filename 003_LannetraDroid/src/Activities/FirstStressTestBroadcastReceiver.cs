/*
 * Relays broadcast messages to the stress-test activity so it can update its screen and state.
 * Each intent carries an "Action" string extra that picks one handler, and that handler reads its
 * own typed extra and calls one method on the activity. The receiver holds the activity it was
 * built with and does nothing while that activity reports being in the background.
 */
using System;
using Android.Content;

namespace LanneTra.Droid.Activities
{
    public class FirstStressTestBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The activity every handled broadcast is forwarded to; it is set only in the constructor,
        /// so this receiver stays tied to that one instance.
        /// </summary>
        private FirstStressTestActivity _caller;

        public FirstStressTestBroadcastReceiver(FirstStressTestActivity caller)
        {
            _caller = caller;
        }

        /// <summary>
        /// Broadcasts arriving while the activity is in the background are dropped rather than
        /// queued, so those updates are lost.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            // checks if app is running in the foreground
            if (!_caller.IsBackground)
            {
                // Instead of using a dictionary for actions, swicth was chosen to preserve speed
                string action = intent.GetStringExtra("Action");
                // An unknown action, or a missing "Action" extra (null), matches no case, so
                // nothing happens.
                switch (action)
                {
                    case ("CanStart"):
                        {
                            _caller.ToggleCanStartRun(intent.GetBooleanExtra("CanStart", false));
                            break;
                        }
                    case ("Countdown"):
                        {
                            // If the extra is absent, the countdown is shown as 10.
                            _caller.UpdateCountdown(intent.GetIntExtra("Countdown", 10));
                            break;
                        }
                    case ("StartTracking"):
                        {
                            _caller.StartTracking();
                            break;
                        }
                    case ("Duration"):
                        {
                            int duration = intent.GetIntExtra("duration", 0);
                            // The extra holds whole seconds, so 125 becomes 2 minutes 5 seconds; a
                            // missing extra gives a zero duration.
                            _caller.Duration = TimeSpan.FromSeconds(duration);
                            break;
                        }
                    case ("UpdateInstants"):
                        {
                            _caller.SetInstants(intent.GetIntExtra("InstantHR", 0));
                            break;
                        }
                    case ("UpdateRaceData"):
                        {
                            _caller.UpdateUi(
                                intent.GetDoubleExtra("AverageSpeed", 0),
                                intent.GetDoubleExtra("TotalDistance", 0));
                            break;
                        }
                    case ("UpdateSattelite"):
                        {
                            // A missing accuracy extra is passed on as 101.
                            _caller.SetGpsSignalIndicator(intent.GetIntExtra("Accuracy", 101));
                            break;
                        }
                    case ("TrainingListUpdate"):
                        {
                            _caller.UpdateTrainingItemsUI();
                            break;
                        }
                    case ("GPSLost"):
                        {
                            _caller.ShowGpsLostPopup();
                            break;
                        }
                    case ("GPSLostStop"):
                        {
                            _caller.StopActivityNoGPS();
                            break;
                        }
                    case ("UpdateAvgHR"):
                        {
                            int average = intent.GetIntExtra("HR", 0);
                            _caller.UpdateAverageHeartrate(average);
                            break;
                        }
                }
            }
        }
    }
}
