/*
 * Routes broadcasts about the running session to SessionActivity. The "Action" string extra picks
 * a case, extras are read with fallback defaults, and the matching SessionActivity method is
 * called. Nothing happens while the activity reports IsBackground.
 */
using Android.App;
using Android.Content;
using LanneTra.Droid.Activities;

namespace LanneTra.Droid.Activities {
	public class SessionBroadcastReceiver : BroadcastReceiver {
		/// <summary>
		/// Every UI update goes through this activity instance, supplied at construction.
		/// </summary>
		private SessionActivity _caller;

		public SessionBroadcastReceiver(SessionActivity caller) {
			_caller = caller;
		}

		public override void OnReceive(Context context, Intent intent) {
			// Broadcasts that arrive while the activity is in the background are dropped, not
			// queued.
			if (!_caller.IsBackground) {
				var action = intent.GetStringExtra("Action");

				// Action names are matched case-sensitively; unknown or missing actions fall
				// through with no effect.
				switch (action) {
					case "CanStart":
						var hide = intent.GetBooleanExtra("Hide", false);
						_caller.ToggleBegin(hide);
						break;
					case "LocationFound":
						// Defaults to 150 when the sender gives no precision.
						var precision = intent.GetDoubleExtra("Precision", 150);
						_caller.LocationFound(precision);
						break;
					case "Countdown":
						var countdown = intent.GetIntExtra("countdown", 10);
						_caller.UpdateCountdown(countdown);
						break;
					case "StartTracking":
						_caller.ToggleBegin(true);
						break;
					case "Duration":
						var duration = intent.GetDoubleExtra("duration", 0);
						// Duration arrives as seconds; for example, 90.5 becomes 1:30.5.
						_caller.Time = System.TimeSpan.FromSeconds(duration);
						break;
					case "UpdateUI":
						var currentExerciseHeartrate = intent.GetIntExtra("CurrentHeartrate", 0);
						// Pace is sent as TimeSpan ticks and defaults to zero.
						var currentExerciseAveragePace = System.TimeSpan.FromTicks(intent.GetLongExtra("CurrentExercisePace", 0));
						var currentExerciseAverageHeartrate = intent.GetDoubleExtra("CurrentExerciseAverageHeartrate", 0);
						var currentInstantSpeed = intent.GetDoubleExtra("CurrentInstantSpeed", 0);
						var currentExerciseDistance = intent.GetDoubleExtra("CurrentExerciseDistance", 0);
						// The key must match the sender's spelling exactly, otherwise the speed
						// reads as 0.
						var currentExerciseAverageSpeed = intent.GetDoubleExtra("CurrrentExerciseAverageSpeed", 0);

						_caller.UpdateUI(currentExerciseHeartrate, currentExerciseAveragePace, currentExerciseAverageHeartrate, currentInstantSpeed, currentExerciseDistance, currentExerciseAverageSpeed);

						break;
					case "FinishedRaceWarmup":
						_caller.JustFinishedRaceWarmup(true);
						break;
					case "UpdateMapRoad":
						_caller.UpdateMapRoad();
						break;
					case "UpdateMapPoint":
						var latitude = intent.GetDoubleExtra("updateMapPointLatitude", 0);
						var longitude = intent.GetDoubleExtra("updateMapPointLongitude", 0);

						_caller.UpdateMapPoint(latitude, longitude);
						break;
					case "PauseUI":
						_caller.PauseUI();
						break;
					case "ResumeUI":
						_caller.ResumeUI();
						break;
					case "InitializeList":
						_caller.SetRightLapListAdapter();
						break;
					case "UpdateLapList":
						_caller.ReloadLapListView();
						break;
					case "TrainingListUpdate":
						_caller.UpdateTrainingItemsUI();
						break;
					case "UpdateActivityParameters":
						// Parameters are read from this intent first. Then the warmup flag is
						// cleared, begin is toggled and the options menu is rebuilt.
						_caller.GetSessionParameters(intent);
						_caller.JustFinishedRaceWarmup(false);
						_caller.ToggleBegin(true);
						_caller.InvalidateOptionsMenu();
						break;
					case "ShowManualTracking":
						_caller.GoToManualTrackingDataPopUp();
						break;
					case "UpdateHRUI":
						_caller.UpdateHeartrateData(intent.GetIntExtra("HR", 0));
						break;
				}
			}
		}
	}
}
