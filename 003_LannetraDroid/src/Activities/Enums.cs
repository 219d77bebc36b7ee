/*
 * Plain enums shared across the Android app for connection state and type, subscription level,
 * displayable session metrics, and synchronisation phase.
 */
namespace LanneTra.Droid.Activities {
	public enum ConnectionState {
		Connected,
		Disconneted,
		Connecting
	}

	public enum ConnectionType {
		Auto,
		New
	}
}

namespace LanneTra.Droid {
	public enum SubStatus {
		None,
		CannotTrial,
		Premium,
		PremiumPlus
	}

	public enum Info {
		InstantSpeed, InstantHeartrate, InstantPace,
		AverageSpeed, AverageHeartrate, AveragePace, LastKmPace, ElapsedTime, TotalDistance,
		ElevationGain, ElevationLoss
	}

	public enum SyncState {
		Deleting,
		Sending,
		Receiving
	}
}
