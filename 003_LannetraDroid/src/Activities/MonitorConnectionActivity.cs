/*
 * Guides the user from a disclaimer popup to a live heart-rate reading from a Bluetooth LE belt,
 * or straight to a stress test when they have no belt. The first layout pass shows the disclaimer.
 * Its connect button runs the Bluetooth-on and location-permission checks, and each route that
 * passes ends in ShowBeltConnectionPopUp, which swaps in a status popup and calls
 * InitializeBluetooth. InitializeBluetooth tries an already connected device, then the stored belt
 * address, then a paired device with the heart-rate service, then a scan, and each successful
 * route ends in SearchForServicesAndCharacteristics, which streams beats per minute into the
 * status popup. The test path builds a fixed item list and hands it, with _requirements, to
 * SessionActivity through static properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

using DrariZo.Models.DTO;
using DrariZo.Models.Enums;
using LanneTra.Resources;

using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.Exceptions;


namespace LanneTra.Droid.Activities
{
   [Activity(Label = "MonitorConnectionActivity", ScreenOrientation = ScreenOrientation.Portrait)]
   public class MonitorConnectionActivity: AppCompatActivity
   {

      System.Resources.ResourceManager _resourceManager;
      CultureInfo _cultureInfo;

      RelativeLayout _relative;
      /// <summary>
      /// Holds whichever popup is currently shown: null until the first layout pass, then the
      /// disclaimer, then the belt status popup that replaces it. OnCreate's layout handler and
      /// OnBackPressed both test it for null.
      /// </summary>
      PopupWindow _popupWindow;
      LayoutInflater _inflater;
      /// <summary>
      /// This field and the three after it are only assigned in ShowBeltConnectionPopUp. The scan,
      /// connect and characteristic code all write to them, so they must be set before any
      /// Bluetooth work starts.
      /// </summary>
      ProgressBar _progressBar;
      TextView _statusTextView;
      TextView _nameTextView;
      Button _retryButton;
      TextView _titleTextView;
      ListView _devicesListView;
      TextView _connectionStatusTextView;

      Button _goToTestButton;

      Typeface _regularTypeface;
      Typeface _lightTypeface;
      Typeface _boldTypeFace;

      LocalStorageManager _localStorageManager;
      /// <summary>
      /// GoToTest passes this value on to SessionActivity.Requirements unchanged.
      /// </summary>
      public static CoachingPlanRequirementsDTO _requirements; // should be initialised before opening this activity
      Button _connectBeltButton;


      IBluetoothLE _ble;
      IAdapter _adapter;
      /// <summary>
      /// Request code for the enable-Bluetooth intent in PerformBLEChecks, checked again in
      /// OnActivityResult.
      /// </summary>
      private static readonly int REQUEST_ENABLE_BT = 1;

      /// <summary>
      /// Set by SearchForServicesAndCharacteristics and read by its ValueUpdated handler and by
      /// OnPause, which stops its updates.
      /// </summary>
      ICharacteristic _hrChar;

      /// <summary>
      /// Read once in OnCreate. BuildStressTestItems uses its Gender and Birthday to size the
      /// warm-up target.
      /// </summary>
      UserDTO _user;

      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);
         SetContentView(Resource.Layout.plancreator);
         _inflater = (LayoutInflater)this.GetSystemService(Context.LayoutInflaterService);
         
         // Must run before the GlobalLayout subscription below, because that handler and both
         // popups anchor to _relative.
         this.InitializeViewComponents();
         this.InitializeFontTypeFace();
		 _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
         _cultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
         CultureInfoManager cultureInfoManager = new CultureInfoManager();
         // The thread culture is only a starting value; every string lookup in this class uses the
         // culture that DetermineCulture returns.
         _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);
         _localStorageManager = new LocalStorageManager();
         _user = _localStorageManager.ReadUserProfile(this);
         
         // Only the first GlobalLayout pass runs ShowDisclamerPopUp, while _popupWindow is still unset.
         _relative.ViewTreeObserver.GlobalLayout += (sender, args) =>
         {
            // The popup is shown from a layout callback and not directly in OnCreate, because
            // ShowAtLocation needs the anchor view attached to a window. After the first show,
            // _popupWindow is never null again, so later layout passes do nothing.
            if (_popupWindow == null)
               ShowDisclamerPopUp();
         };
      }
      /// <summary>
      /// Picks one connection route in priority order. Each route either reaches
      /// SearchForServicesAndCharacteristics or ends in the retry state on the status popup. The
      /// tasks it starts are not awaited, so it returns before any connection finishes.
      /// </summary>
      void InitializeBluetooth()
      {
         _adapter = CrossBluetoothLE.Current.Adapter;

         string lastBelt = _localStorageManager.ReadLastBeltAdress(this);
                      
         // An already connected device is used as is, without connecting again, and only the first
         // one is taken.
         if (_adapter.ConnectedDevices.Any())
         {
            this.SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
         }
         else
         {
            if (!string.IsNullOrEmpty(lastBelt))
                this.ConnectDevice(null, true);
            else
            {
               Guid[] services = { Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb") };
               // Asks the system for devices it already holds as connected or paired that offer
               // the same service as the scan filter. Only the first match is tried.
               List<IDevice> preConnectedDevices = _adapter.GetSystemConnectedOrPairedDevices(services);

               if (preConnectedDevices.Any())
               {
                  this.ConnectDevice(preConnectedDevices.FirstOrDefault());
               }
               else
               {
                  this.ScanForDevices();
               }

            }

         }


      }
      /// <summary>
      /// Starts a filtered scan that collects every discovered device into a local list, and after
      /// the scan completes tries the first device that has a non-empty name. Devices without a
      /// name are skipped even when they matched the service filter.
      /// </summary>
      async Task ScanForDevices()
      {
         List<IDevice> deviceList = new List<IDevice>();

         // A new handler is attached to the shared adapter on each call, and each handler fills
         // only the list local to its own call.
         _adapter.DeviceDiscovered += (s, a) => { deviceList.Add(a.Device); };

         // scan for devices
         await _adapter.StartScanningForDevicesAsync(new[] { Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb") }, null, false);
         // take the first device with a name 

         if (deviceList.Any(i => !string.IsNullOrEmpty(i.Name)))
         {
            // fromScan is true here, so a DeviceConnectionException on this path shows the
            // retry state instead of starting another scan.
            await ConnectDevice(deviceList.FirstOrDefault(i => !string.IsNullOrEmpty(i.Name)), false, true);
         }
         else
         {
            // Nothing named was found, so the progress spinner gives way to the no-belt message
            // and the retry button, whose click starts another scan.
            _progressBar.Visibility = ViewStates.Invisible;
            _statusTextView.Visibility = ViewStates.Visible;
            _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
            _nameTextView.Visibility = ViewStates.Gone;
            _retryButton.Visibility = ViewStates.Visible;
         }
      }
      /// <summary>
      /// Three modes: connectToKnownDevice connects to the stored address; otherwise the given
      /// device is connected. fromScan only decides what a DeviceConnectionException does.
      /// SearchForServicesAndCharacteristics catches all its own failures, so the catches here only
      /// see failures from the connect calls.
      /// </summary>
      async Task ConnectDevice(IDevice device, bool connectToKnownDevice = false, bool fromScan = false)
      {
         if (connectToKnownDevice)
         {
            try
            {
               string lastBelt = _localStorageManager.ReadLastBeltAdress(this);
               // The stored value was written by SearchForServicesAndCharacteristics as
               // device.Id.ToString(), so it normally parses. A value that is not a Guid throws
               // FormatException and falls into the general catch below.
               await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(lastBelt));
               await SearchForServicesAndCharacteristics(_adapter.ConnectedDevices.FirstOrDefault());
            }
            catch (DeviceConnectionException ex)
            {
               // A known belt that cannot be reached right now falls back to a fresh scan. The
               // stored address is kept, so the next InitializeBluetooth tries it again first.
               this.ScanForDevices();
            }
            catch
            {
               // Any other failure deletes the stored address, so the next InitializeBluetooth
               // skips this path and tries paired devices or a scan.
               _localStorageManager.DeleteBelt(this);
            }
         }
         else
         { 
               try
               {                
                  await _adapter.ConnectToDeviceAsync(device);
                  await SearchForServicesAndCharacteristics(device);
            }
            catch(DeviceConnectionException ex)
               {                  
                  // A device handed over by InitializeBluetooth's paired-device lookup gets one
                  // fallback scan. A device that came from a scan does not, so a failing belt
                  // cannot set off an endless scan-connect loop.
                  if (!fromScan)
                  {
                     this.ScanForDevices();
                     return;
                  }

                  _progressBar.Visibility = ViewStates.Invisible;
                  _statusTextView.Visibility = ViewStates.Visible;
                  _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                  _nameTextView.Visibility = ViewStates.Gone;
                  _retryButton.Visibility = ViewStates.Visible;

               }
               catch (Exception ex)
               {                
                  // Failures that are not DeviceConnectionException show the retry state whatever
                  // fromScan says.
                  _progressBar.Visibility = ViewStates.Invisible;
                  _statusTextView.Visibility = ViewStates.Visible;
                  _statusTextView.Text = _resourceManager.GetString("app-planCreator-noBeltFound", _cultureInfo);
                  _nameTextView.Visibility = ViewStates.Gone;
                  _retryButton.Visibility = ViewStates.Visible;
               }         
         }            
       
      }

      /// <summary>
      /// Finds the heart-rate characteristic on a connected device, subscribes to its
      /// notifications, then saves the device address and shows its name. Any failure at any step,
      /// including a missing heart-rate service, ends in the catch, which shows the retry state.
      /// </summary>
      async Task SearchForServicesAndCharacteristics(IDevice device)
      {
         try
         {
            var heartRateServiceGuid = Guid.Parse("0000180d-0000-1000-8000-00805f9b34fb"); // this is the heartrate service
            var batteryServiceGuid = Guid.Parse("0000180f-0000-1000-8000-00805f9b34fb"); // this is the battery guid            

            var hrService = await device.GetServiceAsync(heartRateServiceGuid);
            // Only the heart-rate service is required; a belt without a battery service still
            // connects.
            var batService = await device.GetServiceAsync(batteryServiceGuid);

            _hrChar = await hrService.GetCharacteristicAsync(Guid.Parse("00002a37-0000-1000-8000-00805f9b34fb"));
            // batChar is fetched when the battery service exists, but nothing in this method reads
            // it afterwards.
            var batChar = batService != null ? await batService.GetCharacteristicAsync(Guid.Parse("00002a19-0000-1000-8000-00805f9b34fb")) : null; // get the battery level from here                
            // This handler is attached on every successful run of this method for the same
            // characteristic.
            _hrChar.ValueUpdated += (o, args) =>
            {
               var bytes = _hrChar.Value;

               if (bytes != null && bytes.Length > 0)
               {
                  var stringBuilder = new StringBuilder(bytes.Length);
                  // Only the byte at index 1 is shown as the bpm value. In the standard heart-rate
                  // measurement layout, byte 0 is a flags byte. For example, a notification of {
                  // 0x00, 0x48 } shows "72 bpm".
                  stringBuilder.Append(string.Format("{0} ", bytes[1]));

                  System.Console.WriteLine(stringBuilder.ToString());
                  // ValueUpdated may arrive on a thread other than the UI thread, so the TextView
                  // is only changed through RunOnUiThread.
                  RunOnUiThread(() =>
                  {
                     _statusTextView.Text = string.Format("{0} bpm", stringBuilder.ToString());
                  });
               }
            };
            await _hrChar.StartUpdatesAsync();

            // The address is saved only after notifications started, so a belt that fails earlier
            // never becomes the known belt for InitializeBluetooth.
            _localStorageManager.SaveLastBeltAdress(this, device.Id.ToString());
            _progressBar.Visibility = ViewStates.Invisible;
            // The status text keeps its "- bpm" placeholder until the first notification replaces
            // it.
            _statusTextView.Visibility = ViewStates.Visible;
            _nameTextView.Text = device.Name;

         }
         catch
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
      }
      protected override void OnPause()
      {
         base.OnPause();

         // Updates are stopped whenever the activity pauses. The returned task is not awaited, and
         // exceptions from it are ignored.
         try
         {
            if (_hrChar != null)
               _hrChar.StopUpdatesAsync();
         }
         catch
         {

         }
      }

      /// <summary>
      /// Both unguaranteed branches issue the same request with code 0, which
      /// OnRequestPermissionsResult matches. No rationale UI is shown, so the disclaimer stays
      /// visible until the system dialog answers.
      /// </summary>
      async Task GetLocationCompatAsync()
      {
         if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted)
         {
            ShowBeltConnectionPopUp();
         }
         else if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation))
         {
            ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.AccessFineLocation }, 0);
         }
         else
         {
            ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.AccessFineLocation }, 0);
         }
      }

      public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
      {
         switch (requestCode)
         {
            case 0:
               {
                  // Only a grant moves on to the belt popup. After a denial, the disclaimer stays
                  // on screen and the user can press connect again.
                  if (grantResults[0] == Permission.Granted)
                  {
                     ShowBeltConnectionPopUp();
                  }
                  break;
               }
         }
      }
      /// <summary>
      /// First gate after the disclaimer's connect button. Bluetooth off sends the user to the
      /// system enable dialog, whose result arrives in OnActivityResult. Otherwise Android 6.0 (API
      /// 23) and later need the runtime location permission before scanning, while older versions
      /// go straight to the belt popup.
      /// </summary>
      void PerformBLEChecks()
      {
         try
         {
            if (CrossBluetoothLE.Current.State == BluetoothState.Off)
            {
               Intent enableBtIntent = new Intent(Android.Bluetooth.BluetoothAdapter.ActionRequestEnable);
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
         GetLocationCompatAsync();
      }

      protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
      {
         try
         {
            // Only a cancelled enable-Bluetooth request stops here. For example, requestCode 1
            // with Result.Ok passes, and requestCode 1 with Result.Canceled leaves the disclaimer
            // showing. Any other request code passes whatever its result.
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
         catch (Exception e)
         {

         }

         base.OnActivityResult(requestCode, resultCode, data);
      }

      void _connectBeltButton_Click(object sender, EventArgs e)
      {
         ShowBeltConnectionPopUp();
      }

      private void InitializeViewComponents()
      {
         _relative = FindViewById<RelativeLayout>(Resource.Id.fullRelLayout);
      }
      private void InitializeFontTypeFace()
      {
         _lightTypeface = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
         _regularTypeface = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");
         _boldTypeFace = Typeface.CreateFromAsset(this.Assets, "fonts/RobotoCondensed/RobotoCondensed-Bold.ttf");
      }
      /// <summary>
      /// Builds the full-screen, focusable disclaimer popup. Its connect button starts
      /// PerformBLEChecks, and its no-belt button goes straight to the stress test.
      /// </summary>
      void ShowDisclamerPopUp()
      {

         var popupView = _inflater.Inflate(Resource.Layout.planpopup, null);

         _popupWindow = new PopupWindow(popupView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, true);
         // Elevation exists on PopupWindow only from API 21, hence the version check.
         if ((int)Build.VERSION.SdkInt >= 21)
         {
            _popupWindow.Elevation = 5.0f;
         }

         _connectBeltButton = popupView.FindViewById<Button>(Resource.Id.connectBeltButton);
         Button dontHaveBeltButton = popupView.FindViewById<Button>(Resource.Id.dontHaveBeltButton);


         TextView titlePopupTextView = popupView.FindViewById<TextView>(Resource.Id.notificationuppertextview);
         TextView popupText1 = popupView.FindViewById<TextView>(Resource.Id.exercisetextView9);
         TextView popupText2 = popupView.FindViewById<TextView>(Resource.Id.exercisetextView12);

         _connectBeltButton.Click += (a, b) =>
         {
            this.PerformBLEChecks();
         };
         dontHaveBeltButton.Click += _goToTestButton_Click;

         titlePopupTextView.Text = _resourceManager.GetString("app-planCreator-heartrateTitle", _cultureInfo); ;
         popupText1.Text = _resourceManager.GetString("app-planCreator-heartrateText1", _cultureInfo);
         popupText2.Text = _resourceManager.GetString("app-planCreator-heartrateText2", _cultureInfo);

         _connectBeltButton.Text = _resourceManager.GetString("app-planCreator-connectBelt", _cultureInfo); ;
         dontHaveBeltButton.Text = _resourceManager.GetString("app-heartratePlan-dontHave", _cultureInfo);

         titlePopupTextView.Typeface = _boldTypeFace;
         popupText1.Typeface = _lightTypeface;
         popupText2.Typeface = _lightTypeface;
         _connectBeltButton.Typeface = _lightTypeface;
         dontHaveBeltButton.Typeface = _lightTypeface;

         // The popup is shown before the dimming is set, because its window layout parameters
         // exist only once it has been added to the window manager.
         _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

         var wm = this.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
         try
         {
            // Dimming is applied to the container that holds the content view. If that parent is
            // not a View with window layout parameters, the cast throws and the catch applies the
            // same settings to popupView itself.
            var popupViewParent = (View)_popupWindow.ContentView.Parent;
            var lp = (WindowManagerLayoutParams)popupViewParent.LayoutParameters;
            // Assigning Flags replaces all existing window flags with DimBehind alone. DimAmount
            // 0.65 darkens the activity behind the popup by 65 percent.
            lp.Flags = WindowManagerFlags.DimBehind;
            lp.DimAmount = 0.65f;
            wm.UpdateViewLayout(popupViewParent, lp);
         }
         catch(Exception e)
         {
            var lp = (WindowManagerLayoutParams)popupView.LayoutParameters;
            lp.Flags = WindowManagerFlags.DimBehind;
            lp.DimAmount = 0.65f;
            wm.UpdateViewLayout(popupView, lp);
         }

      }

      /// <summary>
      /// Starts a new scan, then puts the status popup back into its searching state. The scan runs
      /// on without being awaited, so these view changes happen while it is still in progress.
      /// </summary>
      void _retryButton_Click(object sender, EventArgs e)
      {
         this.ScanForDevices();
         _retryButton.Visibility = ViewStates.Gone;
         _statusTextView.Visibility = ViewStates.Invisible;
         _progressBar.Visibility = ViewStates.Visible;
         _nameTextView.Visibility = ViewStates.Visible;

         _nameTextView.Text = _resourceManager.GetString("app-settings-seachingDevice", _cultureInfo);
         _statusTextView.Text = "- bpm";

      }

      /// <summary>
      /// Replaces the disclaimer with the belt status popup, binds the status views into fields,
      /// and only then starts InitializeBluetooth, because the Bluetooth callbacks write to those
      /// views. It expects _popupWindow to hold the disclaimer, which its only callers guarantee by
      /// running after it is shown.
      /// </summary>
      void ShowBeltConnectionPopUp()
      {

         _popupWindow.Dismiss();
         var popupView = _inflater.Inflate(Resource.Layout.popup2, null);

         _popupWindow = new PopupWindow(popupView, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, true);
         if ((int)Build.VERSION.SdkInt >= 21)
         {
            _popupWindow.Elevation = 5.0f;
         }

         _statusTextView = popupView.FindViewById<TextView>(Resource.Id.bpmTextView);
         _retryButton = popupView.FindViewById<Button>(Resource.Id.retryButton);
         _nameTextView = popupView.FindViewById<TextView>(Resource.Id.searchingTextView);
         _progressBar = popupView.FindViewById<ProgressBar>(Resource.Id.profileProgressBar);

         _nameTextView.Text = _resourceManager.GetString("app-settings-seachingDevice", _cultureInfo);
         _statusTextView.Text = "- bpm";
         _retryButton.Text = _resourceManager.GetString("app-settings-bluetooth-retry", _cultureInfo);
         // Each call inflates a new popup with a new button, so this handler is attached once per
         // button instance.
         _retryButton.Click += _retryButton_Click;

         // Starting state: spinner and searching text shown, retry hidden, and bpm text invisible
         // until a connection or failure changes it.
         _retryButton.Visibility = ViewStates.Gone;
         _nameTextView.Visibility = ViewStates.Visible;
         _statusTextView.Visibility = ViewStates.Invisible;
         _progressBar.Visibility = ViewStates.Visible;

         _goToTestButton = popupView.FindViewById<Button>(Resource.Id.skiptestButton);
         ImageView closePopUpImageView = popupView.FindViewById<ImageView>(Resource.Id.closebuttonimageview);
         closePopUpImageView.Click += closePopUpImageView_Click;

         _goToTestButton.Click += _goToTestButton_Click;
         _goToTestButton.Text = _resourceManager.GetString("app-stress-goToTest", _cultureInfo); ;
         _goToTestButton.Typeface = _lightTypeface;

         _popupWindow.ShowAtLocation(_relative, GravityFlags.Center, 0, 0);

         var wm = this.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
         try
         {
            var popupViewParent = (View)_popupWindow.ContentView.Parent;
            var lp = (WindowManagerLayoutParams)popupViewParent.LayoutParameters;            
            lp.Flags = WindowManagerFlags.DimBehind;
            lp.DimAmount = 0.65f;
            wm.UpdateViewLayout(popupViewParent, lp);
         }
         catch (Exception e)
         {
            var lp = (WindowManagerLayoutParams)popupView.LayoutParameters;            
            lp.Flags = WindowManagerFlags.DimBehind;
            lp.DimAmount = 0.65f;
            wm.UpdateViewLayout(popupView, lp);
         }
         this.InitializeBluetooth();
      }

      void closePopUpImageView_Click(object sender, EventArgs e)
      {

      }


      public void GoToTest()
      {
         try
         {
            // Data reaches SessionActivity through its static properties, which are set before
            // StartActivity. The two integer extras tell that activity which mode to run.
            Intent intent = new Intent(this, typeof(SessionActivity));
            SessionActivity.Requirements = _requirements;
            SessionActivity.TrainingItems = this.BuildStressTestItems();
            intent.PutExtra("activityType", 2);
            intent.PutExtra("fieldType", 1);
            this.StartActivity(intent);
         }
         catch(Exception ex)
         {

         }
      }

      /// <summary>
      /// Builds a fixed 21-item test: a 10-minute warm-up, three 10-second knee-up, three heel and
      /// three sprint bouts with 20-second rests between them, a 3-minute long rest, a 6-minute
      /// full-speed run and 10 minutes of regeneration, 33 minutes 10 seconds in all.
      /// </summary>
      public List<TrainingItemDTO> BuildStressTestItems()
      {
         double maxHR;
         if(_user.Gender == Gender.Male)
         {
            // Age counts only calendar years, ignoring month and day. For an age of 30, a male
            // user gets (220 - 30) * 0.65 = 123.5.
            maxHR = (220 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;

         }
         else
         {
            // Every Gender value other than Male uses 226. For an age of 30 that gives 196 * 0.65
            // = 127.4.
            maxHR = (226 - (DateTime.Now.Year - _user.Birthday.Year)) * 0.65;
         }

         // maxHR goes only into the warm-up item's fourth argument; every other item passes 0
         // there.
         return new List<TrainingItemDTO>
         {
            new TrainingItemDTO(_resourceManager.GetString("app-stress-heatingTenMinuts",_cultureInfo), new TimeSpan(0,10,0), 0,maxHR,ExerciseType.Warmup, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.KneeUps, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.KneeUps, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-knees",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.KneeUps, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Buttkick, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Buttkick, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-heels",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Buttkick, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Sprint, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Sprint, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,0,20), 0,0,ExerciseType.Resting, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stressTest-sprint",_cultureInfo), new TimeSpan(0,0,10), 0,0,ExerciseType.Sprint, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-rest",_cultureInfo), new TimeSpan(0,3,0), 0,0,ExerciseType.LongRest, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-stress-sixMinutTest",_cultureInfo), new TimeSpan(0,6,0), 0,0,ExerciseType.FullSpeed, 0,false,false,false,false,false),
            new TrainingItemDTO(_resourceManager.GetString("app-detailTraining-regeneration",_cultureInfo), new TimeSpan(0,10,0), 0,0,ExerciseType.RunningRegeneration, 0,false,false,false,false,false),
         };

      }
      void _goToTestButton_Click(object sender, EventArgs e)
      {           
         GoToTest();
      }
      public override void OnBackPressed()
      {
         // Dismisses whichever popup is current, the disclaimer or the belt status popup, before
         // the default back handling closes the activity.
         if (_popupWindow != null)
         {
            _popupWindow.Dismiss();
         }

         base.OnBackPressed();
      }
   }
}
