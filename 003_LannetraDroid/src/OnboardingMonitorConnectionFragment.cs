/*
 * Guides onboarding through connecting a Bluetooth LE heart rate belt and showing its live
 * readings. The top button first runs the Bluetooth-on and location-permission checks, and their
 * callbacks all lead to ShowBeltConnectionPopUp. That method switches the layout to the connection
 * panel and starts InitializeBluetooth. From there control tries an already connected device, then
 * the stored belt address, then system paired heart rate devices, then a scan; failures fall back
 * to scanning or end with a not-found message and a retry button. A successful connection
 * subscribes to heart rate notifications, writes the bpm into a text view and stores the device id
 * for the next attempt.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using LanneTra.BLL;
using LanneTra.Resources.Strings;
using DrariZo.Models;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LanneTra.Droid
{
    /// <summary>
    /// Fragment shown as one step of OnboardingActivity. OnCreateView must run before any click or
    /// Bluetooth method, since they all use the views and resource fields it sets.
    /// </summary>
    public class OnboardingMonitorConnectionFragment : Android.Support.V4.App.Fragment
    {
        Android.Views.View _view;
        TextView _titleTextView;
        LinearLayout _monitorConnectionLinear;
        TextView _scanStatusTextView;
        TextView _monitorDataTextView;
        ProgressBar _progressBar;
        LinearLayout _disclamerLinear;
        TextView _disclamer1TextView;
        TextView _disclamer2TextView;
        Button _bottomButton;
        Button _topButton;

        IBluetoothLE _ble;
        /// <summary>
        /// Set in InitializeBluetooth from CrossBluetoothLE. ScanForDevices and ConnectDevice use
        /// it, so they only work after that method has run.
        /// </summary>
        IAdapter _adapter;
        /// <summary>
        /// Heart rate measurement characteristic of the connected belt.
        /// SearchForServicesAndCharacteristics sets it, and OnPause stops its notifications when it
        /// is set.
        /// </summary>
        ICharacteristic _hrChar;

        LocalStorageManager _localStorageManager;

        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;

        OnboardingActivity _activity;

        /// <summary>
        /// Request code that ties the Bluetooth enable intent started in PerformBLEChecks to its
        /// answer in OnActivityResult.
        /// </summary>
        private static readonly int REQUEST_ENABLE_BT = 1;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated without a parent and returned as the fragment view;
            // InitializeViewComponents looks up every child on it.
            _view = inflater.Inflate(Resource.Layout.fragment_onboarding_monitor_connection, null);
            _activity = (OnboardingActivity)this.Activity;
            _localStorageManager = new LocalStorageManager();

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's current culture and lets CultureInfoManager pick the
            // culture used for every string lookup in this fragment.
            _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureInfo = new CultureInfoManager();
            _cultureInfo = cultureInfo.DetermineCulture(_cultureInfo);

            InitializeViewComponents();

            return _view;
        }

        void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.onboardingMonitorConnectionTitleTextView);
            _monitorConnectionLinear = _view.FindViewById<LinearLayout>(Resource.Id.bmConnectionLinear);
            _scanStatusTextView = _view.FindViewById<TextView>(Resource.Id.scanStatusTextView);

            _monitorDataTextView = _view.FindViewById<TextView>(Resource.Id.monitorDataTextView);

            _progressBar = _view.FindViewById<ProgressBar>(Resource.Id.progress_bar);
            _disclamerLinear = _view.FindViewById<LinearLayout>(Resource.Id.onboardingConnectionTipsLinear);
            _disclamer1TextView = _view.FindViewById<TextView>(Resource.Id.onboardingConnectionTextView);
            _disclamer2TextView = _view.FindViewById<TextView>(Resource.Id.onboardingConnectionTextView2);
            _topButton = _view.FindViewById<Button>(Resource.Id.showScanButton);
            _bottomButton = _view.FindViewById<Button>(Resource.Id.bottomButton);

            // At first the top button starts the Bluetooth and permission checks.
            // ShowBeltConnectionPopUp later replaces this handler with the retry handler.
            _topButton.Click += _showScan_Click;
            _bottomButton.Click += _bottomButton_Click;

            _titleTextView.Text = _resourceManager.GetString("app-tips", _cultureInfo);
            _disclamer1TextView.Text = _resourceManager.GetString("app-tips-text1", _cultureInfo);
            _disclamer2TextView.Text = _resourceManager.GetString("app-tips-text2", _cultureInfo);
            _topButton.Text = _resourceManager.GetString("app-tips-connectDevice", _cultureInfo);
            _bottomButton.Text = _resourceManager.GetString("app-tips-dontHave", _cultureInfo);
        }

        void _bottomButton_Click(object sender, EventArgs e)
        {
            // Leaves this step whether or not a belt was connected; once the connection panel is
            // shown, this button is relabelled to continue.
            _activity.LastStepBeforeTestPresentation();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Stops heart rate notifications when the fragment pauses. Errors are swallowed so
            // that pausing never fails because of the Bluetooth state.
            try
            {
                if (_hrChar != null)
                    _hrChar.StopUpdatesAsync();
            }
            catch { }
        }

        void InitializeBluetooth()
        {
            _adapter = CrossBluetoothLE.Current.Adapter;
            // The stored address is the device id string saved after a successful connection.
            var lastBeltAdress = _localStorageManager.ReadLastBeltAdress(this.Activity);

            // Order of tries: a device the plugin already holds, then the last saved belt, then a
            // device the system reports as connected or paired that offers the heart rate service,
            // then a fresh scan.
            if (_adapter.ConnectedDevices.Any())
            {
                SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
            else if (!string.IsNullOrEmpty(lastBeltAdress))
            {
                // No device is passed, because ConnectDevice reads the saved address itself in
                // this mode.
                ConnectDevice(null, true, false);
            }
            else
            {
                // Heart rate service UUID from the Bluetooth standard, the same filter used by the
                // scan and the service lookup.
                var heartRateServiceFilter = new Guid[] { Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb") };
                var connectedDevices = _adapter.GetSystemConnectedOrPairedDevices(heartRateServiceFilter);

                if (connectedDevices.Any())
                {
                    ConnectDevice(connectedDevices.FirstOrDefault());
                }
                else
                {

                    ScanForDevices();
                }
            }
        }

        public override bool UserVisibleHint
        {
            get
            {
                return base.UserVisibleHint;
            }
            set
            {
                base.UserVisibleHint = value;
                // Logs the onboarding Bluetooth analytics event whenever the hint is set to true,
                // but only once the fragment is attached and OnCreateView has stored the activity.
                if (value && this.Activity != null && _activity != null)
                {
                    AnalyticsService.OnboardingBluetoothEvent(this.Activity, _activity._user);
                }
            }
        }

        async Task ScanForDevices()
        {
            List<IDevice> deviceList = new List<IDevice>();

            // Collects every device discovered during the scan; the list is read only after the
            // scan task ends.
            _adapter.DeviceDiscovered += (s, a) =>
            {
                deviceList.Add(a.Device);
            };

            await _adapter.StartScanningForDevicesAsync(new[] { Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb") });

            // Picks the first device with a non-empty name and ignores unnamed ones; found devices
            // [unnamed, "Belt A", "Belt B"] connect to "Belt A". Passing fromScan true stops a
            // failed connection from starting another scan.
            if (deviceList.Any(i => !string.IsNullOrEmpty(i.Name)))
            {
                await ConnectDevice(deviceList.FirstOrDefault(i => !string.IsNullOrEmpty(i.Name)), false, true);
            }
            else
            {
                _progressBar.Visibility = ViewStates.Invisible;
                _scanStatusTextView.Visibility = ViewStates.Visible;
                _scanStatusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                _topButton.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Two modes. With connectToKnownDevice it reconnects by the saved address and ignores
        /// device; otherwise it connects to the given device, and fromScan only matters then.
        /// </summary>
        async Task ConnectDevice(IDevice device, bool connectToKnownDevice = false, bool fromScan = false)
        {
            if (connectToKnownDevice)
            {
                try
                {
                    var lastBeltAdress = _localStorageManager.ReadLastBeltAdress(this.Activity);
                    await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(lastBeltAdress));
                    // After connecting by id, the first device in ConnectedDevices is taken as the
                    // belt.
                    await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
                }
                catch (DeviceConnectionException e)
                {
                    // A connection failure keeps the stored address and falls back to scanning.
                    ScanForDevices();
                }
                catch
                {
                    // Any other error, such as a stored value that Guid.Parse rejects, deletes the
                    // stored belt before scanning, so the next attempt skips the known-device
                    // path.
                    _localStorageManager.DeleteBelt(this.Activity);
                    ScanForDevices();
                }
            }
            else
            {
                try
                {
                    await _adapter.ConnectToDeviceAsync(device);
                    await SearchForServicesAndCharacteristics(device);
                }
                catch (DeviceConnectionException e)
                {
                    // Devices from the paired list fall back to a scan. Devices found by a scan
                    // show not found instead, so a scan never chains into another scan.
                    if (!fromScan)
                    {
                        ScanForDevices();
                    }
                    else
                    {
                        _progressBar.Visibility = ViewStates.Invisible;
                        _scanStatusTextView.Visibility = ViewStates.Visible;
                        _scanStatusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                        _topButton.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception e)
                {
                    _progressBar.Visibility = ViewStates.Invisible;
                    _scanStatusTextView.Visibility = ViewStates.Visible;
                    _scanStatusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                    _topButton.Visibility = ViewStates.Visible;
                }
            }
        }

        async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
                // Looks up the heart rate and battery services. A missing heart rate service fails
                // at the characteristic lookup below and lands in the catch.
                var hrService = await device.GetServiceAsync(Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb"));
                var batService = await device.GetServiceAsync(Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb"));

                _hrChar = await hrService.GetCharacteristicAsync(Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb"));
                // The battery characteristic is fetched only when the battery service exists.
                var batChar = batService != null ? await batService.GetCharacteristicAsync(Guid.Parse("00002a19-0000-1000-8000-00805f9b34fb")) : null;

                _hrChar.ValueUpdated += (o, args) =>
                {
                    // Reads the second byte as the bpm value, the first byte of a heart rate
                    // measurement being its flags field. For example the value {0x00, 72} shows
                    // "72 bpm".
                    var bytes = _hrChar.Value;
                    if (bytes != null && bytes.Length > 0)
                    {
                        var builder = new StringBuilder(bytes.Length);
                        builder.Append(string.Format("{0} ", bytes[1]));
                        Console.WriteLine(builder.ToString());
                        // The text view is updated through RunOnUiThread because Android views may
                        // only be changed on the UI thread.
                        this.Activity.RunOnUiThread(() =>
                        {
                            _monitorDataTextView.Text = string.Format("{0} bpm", builder);
                        });
                    }
                };

                await _hrChar.StartUpdatesAsync();

                // The address is saved only after notifications have started, so a later
                // InitializeBluetooth retries this belt first.
                _localStorageManager.SaveLastBeltAdress(this.Activity, device.Id.ToString());
                _progressBar.Visibility = ViewStates.Invisible;
                _scanStatusTextView.Visibility = ViewStates.Visible;
                _scanStatusTextView.Text = device.Name;
                _monitorDataTextView.Visibility = ViewStates.Visible;
            }
            catch
            {
                // Any failure during lookup, subscription or start shows the not-found message and
                // the retry button.
                _progressBar.Visibility = ViewStates.Invisible;
                _scanStatusTextView.Visibility = ViewStates.Visible;
                _scanStatusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                _topButton.Visibility = ViewStates.Visible;
            }
        }

        async Task GetLocationCompatAsync()
        {
            try
            {
                var permissions = new string[]
                {
                    Android.Manifest.Permission.AccessFineLocation
                };

                // If the permission is already granted, the connection panel opens at once.
                // Otherwise fine location is requested with code 0, which
                // OnRequestPermissionsResult handles; both branches send the same request.
                if (ContextCompat.CheckSelfPermission(this.Activity, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
                {
                    ShowBeltConnectionPopUp();
                    return;
                }
                if (ActivityCompat.ShouldShowRequestPermissionRationale(this.Activity, Android.Manifest.Permission.AccessFineLocation))
                {
                    ActivityCompat.RequestPermissions(this.Activity, permissions, 0);
                }
                else
                {
                    ActivityCompat.RequestPermissions(this.Activity, permissions, 0);
                }
            }
            catch (Exception e)
            {
                
            }
        }

        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                switch (requestCode)
                {
                    case 0:
                        {
                            // Only the first result is checked, matching the single permission
                            // requested. A denial leaves the step on the tips screen.
                            if (grantResults[0] == Android.Content.PM.Permission.Granted)
                            {
                                ShowBeltConnectionPopUp();
                            }
                            break;
                        }
                }
            }
            catch(Exception e)
            {
            }
        }

        void PerformBLEChecks()
        {
            try
            {
                // When Bluetooth is off, the system is asked to turn it on and the flow continues
                // in OnActivityResult. Otherwise API 23 and later request the location permission
                // at runtime first, while older versions go straight to the connection panel.
                if (CrossBluetoothLE.Current.State == BluetoothState.Off)
                {
                    var intentEnable = new Intent(Android.Bluetooth.BluetoothAdapter.ActionRequestEnable);
                    StartActivityForResult(intentEnable, REQUEST_ENABLE_BT);
                }
                else
                {
                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        AskForRuntimePermission();
                    }
                    else
                    {
                        ShowBeltConnectionPopUp();
                    }
                }

            }
            catch (Exception e)
            {

            }
        }

        void AskForRuntimePermission()
        {
            // The task is not awaited; the permission outcome arrives through
            // OnRequestPermissionsResult.
            GetLocationCompatAsync();
        }

        public override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                // Proceeds for every result except a cancelled enable request. If the user
                // declines turning on Bluetooth, requestCode 1 arrives with Canceled, the block is
                // skipped and the screen stays on the tips.
                if (requestCode != REQUEST_ENABLE_BT || resultCode != Result.Canceled)
                {

                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        AskForRuntimePermission();
                    }
                    else
                    {
                        ShowBeltConnectionPopUp();
                    }

                }
            }
            catch (Exception ex)
            {
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        void ShowBeltConnectionPopUp()
        {
            // Hides the tips and shows the connection panel with a spinner. The top button stays
            // hidden until a failure shows it again as retry.
            _disclamerLinear.Visibility = ViewStates.Gone;
            _monitorConnectionLinear.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Visible;
            _monitorDataTextView.Visibility = ViewStates.Gone;
            _bottomButton.Text = _resourceManager.GetString("app-continue", _cultureInfo);

            _topButton.Text = _resourceManager.GetString("app-settings-bluetooth-retry", _cultureInfo);
            // Swaps the handler so the top button rescans instead of repeating the Bluetooth and
            // permission checks.
            _topButton.Click -= _showScan_Click;
            _topButton.Click += _retryPairing_Click;
            _topButton.Visibility = ViewStates.Gone;
            InitializeBluetooth();
        }

        void _retryPairing_Click(object sender, EventArgs e)
        {
            // Starts a new scan without awaiting it. The lines below switch the UI to the
            // searching state, and the scan outcome later overwrites it.
            ScanForDevices();

            _topButton.Visibility = ViewStates.Gone;
            _monitorDataTextView.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
            _scanStatusTextView.Visibility = ViewStates.Visible;
            _scanStatusTextView.Text = _resourceManager.GetString("app-settings-seachingDevice", _cultureInfo);
            // Clears any reading left from an earlier connection.
            _monitorDataTextView.Text = "- bpm";
        }

        void _showScan_Click(object sender, EventArgs e)
        {
            // Entry point of the whole connection flow from the tips screen.
            PerformBLEChecks();
        }
    }
}
