// Stand-in for Google Play services base (Android.Gms.Common, .Apis): Play services are present and
// up to date on this phone, and an API client connects at once (on the UI thread).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public bool HasResolution => false;
        /// <summary>
        /// This throws at once instead of starting the resolution's activity as the real one does.
        /// HasResolution is always false here, so a caller that checks it first never gets this
        /// far.
        /// </summary>
        public void StartResolutionForResult(Activity activity, int requestCode) => throw new IntentSender.SendIntentException();
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public bool IsUserResolvableError(int errorCode) => false;
        public string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "ERROR " + errorCode;
        public Dialog GetErrorDialog(Activity activity, int errorCode, int requestCode) => new Dialog(activity);
    }
}

namespace Android.Gms.Common.Apis
{
    public class Api : Java.Lang.Object { }

    public class Scope : Java.Lang.Object
    {
        public Scope(string scopeUri) { ScopeUri = scopeUri; }
        public string ScopeUri { get; }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        public interface IConnectionCallbacks : Android.Runtime.IJavaObject
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        readonly List<Action<Bundle>> connected;

        GoogleApiClient(List<Action<Bundle>> connected) { this.connected = connected; }

        public bool IsConnected { get; private set; }
        public bool IsConnecting { get; private set; }

        public void Connect()
        {
            IsConnecting = true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                if (!IsConnecting) return;
                IsConnecting = false;
                IsConnected = true;
                foreach (var c in connected) c(null);
            });
        }

        public void Disconnect() { IsConnecting = false; IsConnected = false; }

        public class Builder : Java.Lang.Object
        {
            readonly List<Action<Bundle>> connected = new List<Action<Bundle>>();
            public Builder(Context context) { }
            public Builder AddApi(Api api) => this;
            public Builder AddScope(Scope scope) => this;
            public Builder UseDefaultAccount() => this;
            /// <summary>
            /// The suspended handler is dropped, and so is the failure listener below. Neither is
            /// ever called here, whereas the real client calls them when the connection is lost or
            /// fails.
            /// </summary>
            public Builder AddConnectionCallbacks(Action<Bundle> onConnected, Action<int> onConnectionSuspended) { connected.Add(onConnected); return this; }
            public Builder AddOnConnectionFailedListener(Action<ConnectionResult> onConnectionFailed) => this;
            public GoogleApiClient Build() => new GoogleApiClient(connected);
        }
    }
}
