/*
 * Decides whether the device can reach a network by combining whether Wi-Fi is switched on,
 * whether mobile data is on, and whether each network reports a connection. Each call to
 * IsConnectionAvailable refreshes _isMobileDataEnabled through GetMobileDataEnabled before the
 * checks. The class also builds non-cancelable dialogs whose buttons open Wi-Fi, mobile data or
 * general settings, or finish the parent activity. The helpers that open settings screens use
 * StartActivityForResult on the parent activity.
 */
namespace LanneTra.Droid
{
    /// <summary>
    /// The most common components used to manage network connection info.
    /// </summary>
    public class NetworkConnectionManager
    {
        /// <summary>
        /// Activity used for system services, for dialogs, for starting settings screens and for
        /// Finish.
        /// </summary>
        private Android.App.Activity _parentActivity = null;
        private Android.Net.ConnectivityManager _connectivityService;
        private Android.Widget.ProgressBar _progressBarToActivate = null;
        /// <summary>
        /// Recomputed on every IsConnectionAvailable call.
        /// </summary>
        private bool _isMobileDataEnabled = false;

        public NetworkConnectionManager(Android.App.Activity context, Android.Widget.ProgressBar progressBarToActivate)
        {
            _parentActivity = context;
            _connectivityService = (Android.Net.ConnectivityManager)context.GetSystemService(Android.Content.Context.ConnectivityService);

            _progressBarToActivate = progressBarToActivate;
        }

        public NetworkConnectionManager(Android.App.Activity context)
        {
            _parentActivity = context;
            _connectivityService = (Android.Net.ConnectivityManager)context.GetSystemService(Android.Content.Context.ConnectivityService);
        }

        /// <summary>
        /// Returns true exactly when Wi-Fi is enabled and connected, or mobile data is enabled and
        /// the mobile network is connected; the four checks below are the false cases. Example:
        /// Wi-Fi on but not connected, with mobile data on and connected, passes all four checks
        /// and returns true.
        /// </summary>
        public bool IsConnectionAvailable()
        {
            Android.Net.NetworkInfo wifiInfo = _connectivityService.GetNetworkInfo(Android.Net.ConnectivityType.Wifi);
            Android.Net.Wifi.WifiManager wm = (Android.Net.Wifi.WifiManager)_parentActivity.GetSystemService(Android.Content.Context.WifiService);
            Android.Net.NetworkInfo mobileInfo = _connectivityService.GetNetworkInfo(Android.Net.ConnectivityType.Mobile);
            // Read before the checks because all four of them depend on it.
            _isMobileDataEnabled = GetMobileDataEnabled();

            //No wifi, no data
            if (!wm.IsWifiEnabled && !_isMobileDataEnabled)
            {
                return false;
            }

            //Wifi enable but no connection AND real mobile data not enabled
            if (wm.IsWifiEnabled && wifiInfo.IsConnected == false && _isMobileDataEnabled == false)
            {
                return false;
            }

            // Mobile data on but not connected, with Wi-Fi off.
            if (_isMobileDataEnabled == true && mobileInfo.IsConnected == false && wm.IsWifiEnabled == false)
            {
                return false;
            }

            // Both are enabled and neither is connected.
            if (_isMobileDataEnabled == true && mobileInfo.IsConnected == false && wm.IsWifiEnabled == true && wifiInfo.IsConnected == false)
            {
                return false;
            }

            return true;
        }

        private void ErrorMobileDataAndWifiMessage()
        {
            // The dialog cannot be dismissed with back or by touching outside it, so the user must
            // press a button; the negative button finishes the parent activity.
            Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(_parentActivity);

            dialogBuilder.SetMessage("Vos donn�es mobiles ne semblent pas fonctionner correctement. Voulez-vous activer le wifi?")
                .SetPositiveButton("Oui", (sender, args) => { EnableWifi(); })
                .SetNegativeButton("Quitter", (sender, args) => { _parentActivity.Finish(); })
                .SetCancelable(false)
                .SetTitle("Probl�me de connexion");

            dialogBuilder.Show();
        }

        private void ErrorNetworkMessage()
        {
            Android.Support.V7.App.AlertDialog.Builder alertDialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(_parentActivity);

            // The neutral button opens the general system settings screen.
            alertDialogBuilder.SetMessage("Aucune connection ne semble disponible. Vous avez besoin d'internet pour vous connecter.")
                .SetNeutralButton("Param�tres", (sender, args) => { alertDialogBuilder.Dispose(); _parentActivity.StartActivity(new Android.Content.Intent("android.settings.SETTINGS")); })
                .SetNegativeButton("Quitter", (sender, args) => { _parentActivity.Finish(); })
                .SetCancelable(false)
                .SetTitle("Probl�me de connexion");

            alertDialogBuilder.Show();
        }

        private void ErrorWifiAndMobileMessage()
        {
            Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(_parentActivity);

            dialogBuilder.SetMessage("Votre wifi ne semble pas �tre connect� � un r�seau. Voulez-vous activer les donn�es mobiles?")
                .SetPositiveButton("Attendre un peu", async (sender, args) =>
                {
                    await System.Threading.Tasks.Task.Delay(2000);
                    IsConnectionAvailable();
                })
                .SetNeutralButton("Oui", (sender, args) => { EnableDataMobile(); })
                .SetNegativeButton("Quitter", (sender, args) => { _parentActivity.Finish(); })
                .SetCancelable(false)
                .SetTitle("Probl�me de connexion");

            dialogBuilder.Show();
        }

        private void WifiAndMobileMessage()
        {
            Android.Support.V7.App.AlertDialog.Builder dialogBuilder = new Android.Support.V7.App.AlertDialog.Builder(_parentActivity);

            dialogBuilder.SetMessage("Pas de connexion d�tect�e. Voulez-vous activer le wifi ou les donn�es mobiles?")
                .SetPositiveButton("Wifi", (sender, args) => { EnableWifi(); })
                .SetNeutralButton("Donn�es mobile", (sender, args) => { EnableDataMobile(); })
                .SetNegativeButton("Quit", (sender, args) => { _parentActivity.Finish(); })
                .SetCancelable(false)
                .SetTitle("Probl�me de connexion");

            dialogBuilder.Show();
        }

        private void EnableDataMobile()
        {
            // Opens the data roaming settings screen with request code 1, the same code EnableWifi
            // uses, so the activity's result handler receives the same code for both.
            _parentActivity.StartActivityForResult(new Android.Content.Intent("android.settings.DATA_ROAMING_SETTINGS"), 1);
        }

        /// <summary>
        /// Reads the mobile data switch by calling ConnectivityManager's getMobileDataEnabled
        /// method through Java reflection. If that throws a Java exception, it is recorded with
        /// Crashlytics and the answer falls back to whether the mobile network reports a
        /// connection.
        /// </summary>
        private bool GetMobileDataEnabled()
        {
            try
            {
                Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager)_parentActivity.GetSystemService(Android.Content.Context.ConnectivityService);

                return (bool)cm.Class.GetMethod("getMobileDataEnabled").Invoke(cm);
            }
            catch (Java.Lang.Exception e)
            {
                CrashlyticsKit.Crashlytics.Instance.RecordException(e);
            }

            Android.Net.NetworkInfo mobileInfo = _connectivityService.GetNetworkInfo(Android.Net.ConnectivityType.Mobile);
            // A null NetworkInfo counts as mobile data off.
            return mobileInfo != null && mobileInfo.IsConnected;
        }

        private void EnableWifi()
        {
            // Opens Wi-Fi settings with request code 1.
            _parentActivity.StartActivityForResult(new Android.Content.Intent("android.settings.WIFI_SETTINGS"), 1);
            System.Threading.Tasks.Task.Delay(2000);
        }
    }
}
