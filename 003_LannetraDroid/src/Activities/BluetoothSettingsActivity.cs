/*
 * Runs the heart-rate belt connection screen. It gets Bluetooth switched on and, from API 23,
 * fine-location permission, then finds a belt and shows its live bpm in a text view. OnResume and
 * OnActivityResult lead to InitializeBluetooth, which tries, in order, an already connected
 * device, the stored belt address, a system-paired device offering the Heart Rate service, and
 * finally a scan. ConnectDevice and ScanForDevices fall back on each other, and when neither finds
 * a belt the screen shows a not-found message with a retry button. The _bluetoothStarted flag,
 * cleared in OnStop, limits this sequence to one run per visible session.
 */
using System;
using Android.App;
using Android.OS;
using System.Threading;
using System.Globalization;
using System.Resources;
using Android.Bluetooth;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using LanneTra.Resources.Strings;
using Plugin.BLE;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Locations;
using Plugin.BLE.Abstractions.Contracts;
using Android.Views;
using Plugin.BLE.Abstractions.EventArgs;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Plugin.BLE.Abstractions.Exceptions;
using Plugin.BLE.Abstractions;

namespace LanneTra.Droid.Activities
{
    /// <summary>
    /// Screen locked to portrait. It draws under a transparent status bar and pads its toolbar to
    /// match.
    /// </summary>
    [Activity(Label = "BluetoothSettings", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BluetoothSettingsActivity : AppCompatActivity
    {
        ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        Android.Support.V7.Widget.Toolbar _toolbar;
        ProgressBar _progressBar;
        TextView _statusTextView;
        TextView _nameTextView;
        Button _retryButton;
        LocalStorageManager _localStorageManager;
        IBluetoothLE _ble;
        IAdapter _adapter;
        ICharacteristic _hrChar;
        /// <summary>
        /// Set on the first InitializeBluetooth call and cleared in OnStop. Repeated calls from
        /// OnResume and OnActivityResult therefore start the connection sequence only once per
        /// session.
        /// </summary>
        bool _bluetoothStarted;
        /// <summary>
        /// Request code for the enable-Bluetooth intent, matched again in OnActivityResult.
        /// </summary>
        private static readonly int REQUEST_ENABLE_BT = 1;
        /// <summary>
        /// Request code for the fine-location request, matched in OnRequestPermissionsResult.
        /// </summary>
        private const int RequestLocationId = 0;
        /// <summary>
        /// Standard Bluetooth SIG 16-bit UUIDs expanded onto the Bluetooth base UUID: Heart Rate
        /// service, Battery service, Heart Rate Measurement and Battery Level.
        /// </summary>
        private const string HrService = "0000180d-0000-1000-8000-00805f9b34fb";
        private const string BatteryService = "0000180f-0000-1000-8000-00805f9b34fb";
        private const string HrCharacteristic = "00002a37-0000-1000-8000-00805f9b34fb";
        private const string BatteryCharacteristic = "00002a19-0000-1000-8000-00805f9b34fb";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Above API 19, the layout flags let content extend behind a transparent status bar.
            // Older versions get a translucent-status theme instead. In both cases
            // InitializeViewComponents adds the status bar height to the toolbar.
            if ((int)Build.VERSION.SdkInt > 19)
            {
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                SetTheme(Resource.Style.AppTheme_NoActionbar_TranslucentStatus);
            }
            SetContentView(Resource.Layout.BluetoothSettings);

            // The resource manager and culture must be set before InitializeViewComponents, which
            // reads localized strings through them.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            CultureInfoManager cultureManager = new CultureInfoManager();
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);
            _localStorageManager = new LocalStorageManager();

            InitializeViewComponents();
        }

        /// <summary>
        /// Restarts the scan without awaiting it, then puts the UI back into its searching state.
        /// The scan's own result handling overwrites this state once the scan finishes.
        /// </summary>
        private void _retryButton_Click(object sender, EventArgs e)
        {
            ScanForDevices();
            _retryButton.Visibility = ViewStates.Gone;
            _statusTextView.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
            _nameTextView.Visibility = ViewStates.Visible;
            _nameTextView.Text = _resourceManager.GetString("app-settings-seachingDevice", _cultureInfo);
            _statusTextView.Text = "- bpm";
        }

        private void InitializeBluetooth()
        {
            if (_bluetoothStarted)
                return;
            _bluetoothStarted = true;
            // Prefers, in order: a device the adapter already holds a connection to, the stored
            // belt id, a system-connected or paired device with the Heart Rate service, and
            // finally a fresh scan.
            _adapter = CrossBluetoothLE.Current.Adapter;


  
            var beltAdress = _localStorageManager.ReadLastBeltAdress(this);
            if (_adapter.ConnectedDevices.Any())
            {
                var device = _adapter.ConnectedDevices.FirstOrDefault();
                SearchForServicesAndCharacteristics(device);
            }
            else if (!string.IsNullOrEmpty(beltAdress))
            {
                // The device argument is null here because the known-device branch of
                // ConnectDevice reads the stored id itself.
                ConnectDevice(null,true, false);
            }
            else
            {
                Guid[] _guids =
                {
                  Guid.Parse(HrService)
                 
                };
                var systemDevices = _adapter.GetSystemConnectedOrPairedDevices(_guids);
                if (systemDevices.Any())
                {
                    var device = systemDevices.FirstOrDefault();
                    ConnectDevice(device);
                }
                else
                {
                    ScanForDevices();
                }

            }

        }
         
        private async Task ScanForDevices()
        {
           

            var deviceList = new List<IDevice>();
            // The handler keeps only devices whose advertisement carries a complete or partial 16-
            // or 128-bit service UUID list. The scan below is already filtered to the Heart Rate
            // service.
            _adapter.DeviceDiscovered += (s, a) =>
            {
                if (a.Device.AdvertisementRecords.Any(r => r.Type == AdvertisementRecordType.UuidsComplete128Bit
                    || r.Type == AdvertisementRecordType.UuidsComplete16Bit
                    || r.Type == AdvertisementRecordType.UuidsIncomple16Bit
                    || r.Type == AdvertisementRecordType.UuidsIncomplete128Bit))
                    deviceList.Add(a.Device);
            };

            // Completes when the scan period ends. Only then is the collected list inspected.
            await _adapter.StartScanningForDevicesAsync(new[] { Guid.Parse(HrService) });
            // The first discovered device with a non-empty name is chosen. fromScan=true stops a
            // failed connection from starting another scan, so the fallback cannot loop.
            if (deviceList.Any(i => !string.IsNullOrEmpty(i.Name)))
            {
                IDevice device = deviceList.FirstOrDefault(a => !string.IsNullOrEmpty(a.Name));
                await ConnectDevice(device, false, true);
            }
            else
            {
                _progressBar.Visibility = ViewStates.Invisible;
                _statusTextView.Visibility = ViewStates.Visible;
                _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                _nameTextView.Visibility = ViewStates.Gone;
                _retryButton.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Two modes. With connectToKnownDevice, the stored id is reconnected and the device
        /// argument is ignored. Otherwise the given device is connected. Both modes then hand over
        /// to SearchForServicesAndCharacteristics.
        /// </summary>
        private async Task ConnectDevice(IDevice device, bool connectToKnownDevice = false, bool fromScan = false)
        {
            if (connectToKnownDevice)
            {
                try
                {

                    string deviceUuid = _localStorageManager.ReadLastBeltAdress(this);
                     // Guid.Parse throws on a malformed stored value. That lands in the generic
                     // catch below, which deletes the stored belt before rescanning.
                     await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(deviceUuid));
                    await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
                }
                catch (DeviceConnectionException e)
                {
                    // A connection failure keeps the stored belt and looks for devices by scanning
                    // instead.
                    ScanForDevices();
                }
                catch
                {
                    _localStorageManager.DeleteBelt(this);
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
                    // Devices from InitializeBluetooth's paired-device path fall back to a scan.
                    // Devices that already came from a scan show the not-found state instead.
                    if (!fromScan)
                    {
                        ScanForDevices();
                    }
                    else
                    {
                        _progressBar.Visibility = ViewStates.Invisible;
                        _statusTextView.Visibility = ViewStates.Visible;
                        _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                        _nameTextView.Visibility = ViewStates.Gone;
                        _retryButton.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception e)
                {
                    _progressBar.Visibility = ViewStates.Invisible;
                    _statusTextView.Visibility = ViewStates.Visible;
                    _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                    _nameTextView.Visibility = ViewStates.Gone;
                    _retryButton.Visibility = ViewStates.Visible;
                }

            }

 
        }

        private async Task SearchForServicesAndCharacteristics(IDevice device)
        {
            try
            {
            // GetServiceAsync on the battery service may return null, which is checked below. A
            // missing heart-rate service or characteristic throws when it is used and ends in the
            // not-found state.
            var hrService = await device.GetServiceAsync(Guid.Parse(HrService));
            var batService = await device.GetServiceAsync(Guid.Parse(BatteryService));
            _hrChar = await hrService.GetCharacteristicAsync(Guid.Parse(HrCharacteristic));
            if (batService != null)
            {
                var batChar = await batService.GetCharacteristicAsync(Guid.Parse(BatteryCharacteristic));
            }

            _hrChar.ValueUpdated += (o, args) =>
            {
                // Notifications arrive off the UI thread, hence RunOnUiThread. In a Heart Rate
                // Measurement, byte 0 holds flags and byte 1 is read as the bpm value. For
                // example, bytes {0x00, 0x48} display "72 bpm".
                var bytes = _hrChar.Value;
                if (bytes != null && bytes.Length > 0)
                {
                    StringBuilder builder = new StringBuilder(bytes.Length);
                    
                    builder.Append($"{bytes[1]} ");
                    Console.WriteLine(builder);
                    RunOnUiThread(() => { _statusTextView.Text = $"{builder} bpm"; });
                }
            };
            // Only after notifications start is the device id saved. The next visit can then
            // reconnect through ConnectToKnownDeviceAsync without scanning.
            await _hrChar.StartUpdatesAsync();
            _localStorageManager.SaveLastBeltAdress(this, device.Id.ToString());
            _progressBar.Visibility = ViewStates.Invisible;
            _statusTextView.Visibility = ViewStates.Visible;
            _nameTextView.Text = device.Name;
            }
            catch(Exception e)
            {
                _progressBar.Visibility = ViewStates.Invisible;
                _statusTextView.Visibility = ViewStates.Visible;
                _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                _nameTextView.Visibility = ViewStates.Gone;
                _retryButton.Visibility = ViewStates.Visible;
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Clearing the flag lets the next OnResume run the whole connection sequence again.
            _bluetoothStarted = false;
            try
            {
                // The catch also covers _hrChar still being null when no characteristic was ever
                // found.
                _hrChar.StopUpdatesAsync();
            }
            catch
            {}
           
        }
        /// <summary>
        /// Scanning for BLE devices needs fine-location permission from API 23. Granted permission
        /// starts Bluetooth at once; otherwise the request's answer arrives in
        /// OnRequestPermissionsResult.
        /// </summary>
        private async Task GetLocationCompatAsync()
        {
            try
            {
                string[] PERMISSIONS =
                   {
                Android.Manifest.Permission.AccessFineLocation
            };
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
                {
                    InitializeBluetooth();
                }
                else
                {
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation))
                    {
                        ActivityCompat.RequestPermissions(this, PERMISSIONS, RequestLocationId);
                    }
                    else
                    {
                        // Finally request permissions with the list of permissions and Id
                        ActivityCompat.RequestPermissions(this, PERMISSIONS, RequestLocationId);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions,
       [GeneratedEnum] Permission[] grantResults)
        {
            try
            {
                switch (requestCode)
                {
                    case RequestLocationId:
                        {
                            // Permission.Granted has the value 0, so this reads the first result,
                            // which belongs to the single fine-location permission requested. An
                            // empty result array throws and is swallowed by the catch, leaving the
                            // screen unchanged.
                            if (grantResults[(int)Permission.Granted] == Permission.Granted)
                            {
                                InitializeBluetooth();
                            }
                            else
                            {
                                // A denied permission leaves this screen for HomeActivity, since
                                // the belt cannot be searched for.
                                Intent intent = new Intent(this.ApplicationContext, typeof(HomeActivity));

                                StartActivity(intent);
                            }
                        }
                        break;

                }
            }
            catch (Exception e)
            {
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // With Bluetooth off, the system enable dialog opens and the flow continues in
                // OnActivityResult. Otherwise it goes to permissions or straight to
                // initialisation, depending on API level.
                if (CrossBluetoothLE.Current.State == Plugin.BLE.Abstractions.Contracts.BluetoothState.Off)
                {
                    Intent enableBtIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                    StartActivityForResult(enableBtIntent, REQUEST_ENABLE_BT);
                }
                else
                {
                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        AskForRuntimePermission();
                    }
                    else
                    {
                        InitializeBluetooth();
                    }

                }
            }
            catch (Exception e)
            {
            }
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                // Declining the enable dialog goes to HomeActivity. Any other result continues to
                // the permission or initialisation path.
                if (requestCode == REQUEST_ENABLE_BT && resultCode == Result.Canceled)
                {

                    Intent intent = new Intent(ApplicationContext, typeof(HomeActivity));
                    StartActivity(intent);


                }
                else
                {
                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        AskForRuntimePermission();
                    }
                    else
                    {
                        InitializeBluetooth();
                    }
                }
            }
            catch (Exception e)
            {

            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Looks up the platform's status_bar_height dimension and returns its pixel size, or 0
        /// when the identifier is not found.
        /// </summary>
        public int GetStatusBarHeight()
        {
            int result = 0;
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// Needs SetContentView and the resource manager set first. Because the layout is drawn
        /// under the status bar, the toolbar's top padding and height both grow by the bar height.
        /// For example, a 147 px toolbar with a 63 px bar becomes 210 px. The views then start in
        /// the searching state: name shown, progress visible, bpm hidden, retry gone.
        /// </summary>
        public void InitializeViewComponents()
        {
            _toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            int statusBar = GetStatusBarHeight();
            _toolbar.SetPadding(_toolbar.PaddingLeft, statusBar + _toolbar.PaddingTop, _toolbar.PaddingRight,
                       _toolbar.PaddingBottom);
            ViewGroup.LayoutParams layout = _toolbar.LayoutParameters;
            layout.Height += statusBar;
            _toolbar.LayoutParameters = layout;
            _toolbar.Title = "Bluetooth";
            _toolbar.SetNavigationIcon(Resource.Drawable.place);
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            _statusTextView = FindViewById<TextView>(Resource.Id.statusTextView);
            _retryButton = FindViewById<Button>(Resource.Id.retryButton);
            _nameTextView = FindViewById<TextView>(Resource.Id.beltNameTextView);


            _nameTextView.Text = _resourceManager.GetString("app-settings-seachingDevice", _cultureInfo);
            _statusTextView.Text = "- bpm";
            _retryButton.Text = _resourceManager.GetString("app-settings-bluetooth-retry", _cultureInfo);
            _retryButton.Click += _retryButton_Click;
            _retryButton.Visibility = ViewStates.Gone;
            _nameTextView.Visibility = ViewStates.Visible;
            _statusTextView.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
        }



        private void AskForRuntimePermission()
        {
            // The task is not awaited, so exceptions inside it are handled only by
            // GetLocationCompatAsync's own catch.
            GetLocationCompatAsync();
        }

        /// <summary>
        /// Toolbar navigation icon behaves like the system back button.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            OnBackPressed();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
    }
}
