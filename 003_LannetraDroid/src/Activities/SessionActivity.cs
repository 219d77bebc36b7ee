/*
 * Runs the screen for one live tracking session. It reads the session parameters from the
 * launching intent, builds the toolbar, map, three headline figures, a horizontal list of
 * secondary figures and a lap or exercise list, then drives SessionService by sending it one
 * reused intent whose action names a command. OnCreate runs CustomizeView and then
 * InitializeSecondaryData. OnStart checks Play Services, location permission and GPS before
 * StartingService creates that intent. Updates come back through a receiver registered for
 * "UIUpdate" and through public methods such as UpdateUI and LocationFound. State is shared
 * through static fields on SessionService and on this class.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using LanneTra.BLL.Requests;

using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using LanneTra.Droid.Helpers;
using LanneTra.Droid.Services;

using Java.Lang.Reflect;

using Newtonsoft.Json;

using LanneTra.Resources.Strings;
using DrariZo.Models.DTO;
using DrariZo.Models.Enums;

using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;


#endregion


namespace LanneTra.Droid.Activities
{
	[Activity ( Label = "SessionActivity" , ScreenOrientation = ScreenOrientation.Portrait )]
	public class SessionActivity : AppCompatActivity , IOnMapReadyCallback
	{
		#region Fields

		/// <summary>
		/// Starts as Outdoor, but GetSessionParameters overwrites it with the intent value, which
		/// falls back to Indoor when absent. It decides which headline figures, map and satellite
		/// icon are visible, which secondary keys are built, and the last flag passed to the
		/// exercise adapter.
		/// </summary>
		private FieldType _fieldType = FieldType.Outdoor;

		private Toolbar _toolbar;

		private SupportMapFragment _mapFragment;

		private GoogleMap _map;

		private Typeface _nunitoExtraBoldTypeface;

		private Typeface _nunitoLightTypeface;

		private Typeface _titilliumBoldItalicTypeface;

		/// <summary>
		/// Last accuracy value passed to LocationFound. It starts at 150, so until a value of 60 or
		/// less arrives, Begin treats the fix as weak and asks for confirmation outdoors.
		/// </summary>
		private double _precision = 150;

		private TextView _mainData1Value;

		private TextView _mainData1Label;

		private TextView _mainData2Value;

		private TextView _mainData2Label;

		private TextView _mainData3Value;

		private TextView _mainData3Label;

		private RecyclerView _recyclerView;

		private RecyclerView.LayoutManager _layoutManager;

		private RecyclerView.Adapter _adapter;

		/// <summary>
		/// Maps a string-resource key to the text shown for it in the recycler. Assigning through
		/// the indexer in UpdateUI adds a key that is absent, so the dictionary can grow beyond the
		/// keys InitializeSecondaryData put in.
		/// </summary>
		private IDictionary<string , string> _secondaryData;

		private ListView _lapListView;

		private Button _pauseButton;

		private Button _stopButton;

		private Button _beginButton;

		private ImageButton _lockImageButton;

		/// <summary>
		/// Starts locked; the lock button flips it, and OnResume sets it back to true along with
		/// the closed-lock icon.
		/// </summary>
		private bool _isLocked = true;

		/// <summary>
		/// Only ToggleBegin(true) sets this in this class. While it is true, OnStart skips all
		/// setup and LeaveTracking does nothing.
		/// </summary>
		public bool IsRunning { get; set; }

		private LocalStorageManager _localStorageManager;

		private IApiRequests _request;

		private ResourceManager _resourceManager;

		private CultureInfo _cultureInfo;

		/// <summary>
		/// Static hand-off of the session's training items. StartingService copies it onto
		/// SessionService before the first MainAction. CustomizeView sends the user home when a
		/// training, race or first test finds it null.
		/// </summary>
		public static List<TrainingItemDTO> TrainingItems;

		/// <summary>
		/// Static hand-off copied onto SessionService.CoachingPlanRequirements together with
		/// TrainingItems.
		/// </summary>
		public static CoachingPlanRequirementsDTO Requirements;

		/// <summary>
		/// Null until StartingService runs. After that, every command reuses this one Intent: its
		/// action is replaced before each StartService call, while extras put on it earlier stay
		/// attached.
		/// </summary>
		private Intent _service;

		private ActivityType _activityType;

		private bool _isTraining;

		private bool _isOnDemandTest;

		private bool _isFreeSession;

		private bool _isRaceSession;

		private double _raceDistance;

		private TimeSpan _predictionTime;

		private double _raceAverageSpeed;

		private double _warmupSpeed;

		private string _raceLabel;

		private double _aproximativeDistance;

		private int _trainingId;

		/// <summary>
		/// Set by UpdateCountdown. Once true, LeaveTracking refuses to navigate away.
		/// </summary>
		private bool _isCountingDown;

		private TimeSpan _time;

		/// <summary>
		/// True between OnPause and OnResume; while true, the Time setter skips its view update.
		/// </summary>
		public bool IsBackground = false;

		private SettingsApp _settings;

		private SessionLapListAdapter _lapAdapter;

		private SessionTrainingItemsListAdapter _exercisesAdapter;

		private LayoutInflater _inflater;

		private RelativeLayout _relative;

		private PopupWindow _popupWindow;

		private NumberPicker _maxHrNumberPicker;

		private NumberPicker _avgHrNumberPicker;

		private EditText _distanceEditText;

		private CheckBox _lannetraScheduleCheckBox;

		private TextView _maxHrLabelTextView;

		private TextView _avgHrLabelTextView;

		private ImageView _sateliteImageView;

		private Button _lapButton;

		/// <summary>
		/// Formats the elapsed time into the second headline figure, on the UI thread, only when in
		/// the foreground and not in a free session. For example, 1 h 5 min 7 s gives "1:05:07",
		/// and 4 min 9 s gives "4:09". Free sessions get that figure from the current lap in
		/// UpdateUI instead.
		/// </summary>
		public TimeSpan Time
		{
			get { return _time; }
			set
			{
				_time = value;
				if ( IsBackground == false && _isFreeSession == false )
				{
					this.RunOnUiThread ( ( ) =>
					{
						if ( value.Hours > 0 )
						{
							_mainData2Value.Text = string.Format ( "{0}:{1}:{2}" , value.Hours.ToString ( "D1" ) , value.Minutes.ToString ( "D2" ) , value.Seconds.ToString ( "D2" ) );
						}
						else
						{
							_mainData2Value.Text = string.Format ( "{0}:{1}" , value.Minutes.ToString ( "D1" ) , value.Seconds.ToString ( "D2" ) );
						}
					} );
				}
			}
		}

		/// <summary>
		/// Created in OnCreate with this activity. RegisterToSessionService registers it and OnStop
		/// unregisters it.
		/// </summary>
		private SessionBroadcastReceiver _sessionBroadcastReceiver;

		#endregion

		/// <summary>
		/// Only marks the screen as background; the receiver stays registered until OnStop.
		/// </summary>
		protected override void OnPause ( )
		{
			base.OnPause ( );
			BugfenderService.LogDebug ( "UITraining" , "IsBackground" );
			IsBackground = true;
		}

		/// <summary>
		/// Runs only while no session is running. On API 23 and above, GetLocationCompatAsync
		/// either starts the service at once or requests permission, and OnRequestPermissionsResult
		/// finishes that path. The GPS check follows and may show its dialog even though the
		/// service was already started. On older APIs there is no runtime permission, so the
		/// service starts only when GPS is on. Every dialog's Ok goes through LeaveTracking.
		/// </summary>
		protected override async void OnStart ( )
		{
			base.OnStart ( );
			if ( IsRunning == false )
			{
				if ( (int)Build.VERSION.SdkInt >= 23 )
				{
					if ( IsGooglePlayServicesInstalled ( ) )
					{
						// The method contains no await of its own, so it completes before the GPS
						// check below runs.
						await GetLocationCompatAsync ( );
						if ( ! ( (LocationManager)GetSystemService ( LocationService ) ).IsProviderEnabled ( LocationManager.GpsProvider ) )
						{
							AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
							builder.SetMessage ( _resourceManager.GetString ( "app_needToActivateGPS" , _cultureInfo ) )
							       .SetTitle ( _resourceManager.GetString ( "app-caution" , _cultureInfo ) ).SetPositiveButton ( "Ok" , ( a , b ) => { LeaveTracking ( ); } );
							builder.Show ( );
						}
					}
					else
					{
						AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
						builder.SetMessage ( _resourceManager.GetString ( "app_noGooglePlay" , _cultureInfo ) ).SetTitle ( _resourceManager.GetString ( "app-caution" , _cultureInfo ) )
						       .SetPositiveButton ( "Ok" , ( a , b ) => { LeaveTracking ( ); } );
						builder.Show ( );
					}
				}
				else if ( IsGooglePlayServicesInstalled ( ) )
				{
					if ( ! ( (LocationManager)GetSystemService ( LocationService ) ).IsProviderEnabled ( LocationManager.GpsProvider ) )
					{
						AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
						builder.SetMessage ( _resourceManager.GetString ( "app_needToActivateGPS" , _cultureInfo ) ).SetTitle ( _resourceManager.GetString ( "app-caution" , _cultureInfo ) )
						       .SetPositiveButton ( "Ok" , ( a , b ) => { LeaveTracking ( ); } );
						builder.Show ( );
					}
					else
					{
						// On this path the receiver is registered before the service starts. On
						// the API 23 path, registration comes from OnResume, which runs after
						// OnStart.
						RegisterToSessionService ( );
						StartingService ( );
					}
				}
				else
				{
					AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
					builder.SetMessage ( _resourceManager.GetString ( "app_noGooglePlay" , _cultureInfo ) ).SetTitle ( _resourceManager.GetString ( "app-caution" , _cultureInfo ) )
					       .SetPositiveButton ( "Ok" , ( a , b ) => { LeaveTracking ( ); } );
					builder.Show ( );
				}
			}
		}

		protected override void OnStop ( )
		{
			// Unregistering a receiver that is not registered throws on Android, so failures are
			// ignored here.
			try
			{
				UnregisterReceiver ( _sessionBroadcastReceiver );
			}
			catch ( Exception )
			{
			}
			base.OnStop ( );
		}

		/// <summary>
		/// Unregisters first so that calling this twice, from OnStart and then OnResume, never
		/// leaves the receiver registered twice. Both steps ignore failures.
		/// </summary>
		private void RegisterToSessionService ( )
		{
			try
			{
				UnregisterReceiver ( _sessionBroadcastReceiver );
			}
			catch ( Exception )
			{
			}
			try
			{
				RegisterReceiver ( _sessionBroadcastReceiver , new IntentFilter ( "UIUpdate" ) );
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// When a session is running, asks the service to resend its current data so the figures
		/// refresh after the screen returns.
		/// </summary>
		protected override void OnResume ( )
		{
			base.OnResume ( );
			RegisterToSessionService ( );
			if ( IsRunning )
			{
				_service.SetAction ( "SendDataBack" );
				StartService ( _service );
			}
			// Static flag consumed once: the secondary list is rebuilt in the stored order and the
			// flag cleared, so later resumes skip the rebuild.
			if ( RELOAD_DATA_ORDER )
			{
				InitializeSecondaryData ( );
				RELOAD_DATA_ORDER = false;
			}
			if ( SessionService.CHANGE_RACE_LAYOUT )
			{
				_service.SetAction ( "ChangeRaceLayout" );
				StartService ( _service );
			}
			BugfenderService.LogDebug ( "UITraining" , "Is foreground" );
			IsBackground = false;
			// Every return to the foreground shows the closed lock again.
			_isLocked = true;
			if ( _lockImageButton != null )
			{
				_lockImageButton.SetImageDrawable ( GetDrawable ( Resource.Drawable.ic_lock ) );
			}
		}

		/// <summary>
		/// Leaves for HomeActivity, first telling the service to LeaveTracking if one was started.
		/// It does nothing while a session runs or a countdown is on, so back and the toolbar arrow
		/// are ignored then.
		/// </summary>
		private void LeaveTracking ( )
		{
			if ( IsRunning == false && _isCountingDown == false )
			{
				if ( _service != null )
				{
					_service.SetAction ( "LeaveTracking" );
					StartService ( _service );
				}
				var nextPackageIntent = new Intent ( this.ApplicationContext , typeof ( HomeActivity ) );
				this.StartActivity ( nextPackageIntent );
			}
		}

		/// <summary>
		/// The order matters: the resource manager and culture come first because CustomizeView
		/// reads strings, and settings are loaded before InitializeSecondaryData reads their
		/// DataKeys.
		/// </summary>
		protected override void OnCreate ( Bundle savedInstanceState )
		{
			base.OnCreate ( savedInstanceState );

			_resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
			// The thread culture is only a starting point; DetermineCulture's result is the
			// culture every string lookup uses.
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			CultureInfoManager manager = new CultureInfoManager ( );
			_cultureInfo = manager.DetermineCulture ( _cultureInfo );
			_settings = SettingsSingleton.GetInstance ( ApplicationContext ).GetSettings ( );
			_sessionBroadcastReceiver = new SessionBroadcastReceiver ( this );
			_inflater = (LayoutInflater)GetSystemService ( LayoutInflaterService );
			CustomizeView ( );
			InitializeSecondaryData ( );
		}

		/// <summary>
		/// Free sessions list the service's laps together with the current lap. Other sessions list
		/// the service's training items, with the last flag false only for indoor running
		/// trainings.
		/// </summary>
		public void SetRightLapListAdapter ( )
		{
			if ( _isFreeSession )
			{
				_lapAdapter = new SessionLapListAdapter ( this , SessionService._activity.Laps , SessionService.CurrentLap );
				_lapListView.Adapter = _lapAdapter;
			}
			else
			{
				bool hasRestExercises = true;
				if ( _fieldType == FieldType.Indoor && _activityType == ActivityType.RunningTraining )
				{
					hasRestExercises = false;
				}
				_exercisesAdapter = new SessionTrainingItemsListAdapter ( this , SessionService.TrainingItems , _isTraining , hasRestExercises );
				_lapListView.Adapter = _exercisesAdapter;
			}
		}

		/// <summary>
		/// Missing extras fall back to 0, false, a null label, Running and Indoor. The prediction
		/// time travels as ticks; for example, 45 minutes is 27,000,000,000 ticks.
		/// </summary>
		public void GetSessionParameters ( Intent intent )
		{
			_isRaceSession = intent.GetBooleanExtra ( "isRaceSession" , false );
			_raceDistance = intent.GetDoubleExtra ( "raceDistance" , 0 );
			_predictionTime = TimeSpan.FromTicks ( intent.GetLongExtra ( "racePredictionTime" , 0 ) );
			_raceAverageSpeed = intent.GetDoubleExtra ( "raceAverageSpeed" , 0 );
			_warmupSpeed = intent.GetDoubleExtra ( "warmupSpeed" , 0 );
			_aproximativeDistance = intent.GetDoubleExtra ( "aproximativeDistance" , 0 );
			_isOnDemandTest = intent.GetBooleanExtra ( "isOnDemand" , false );
			_raceLabel = intent.GetStringExtra ( "raceLabel" );
			_activityType = (ActivityType)intent.GetIntExtra ( "activityType" , (int)ActivityType.Running );
			_fieldType = (FieldType)intent.GetIntExtra ( "fieldType" , (int)FieldType.Indoor );
			_isTraining = intent.GetBooleanExtra ( "isTraining" , false );
			_isFreeSession = intent.GetBooleanExtra ( "isFreeSession" , false );
			_trainingId = intent.GetIntExtra ( "trainingId" , 0 );
		}

		/// <summary>
		/// Chooses one of three cases from SessionService's static flags. If the service has never
		/// run, it hands over the training data and every parameter with MainAction. If a session
		/// has already started, it asks for SendDataBack, relabels Pause when the session is paused
		/// and sends Stop when an abort is pending. Otherwise it only refreshes the satellite
		/// colour, and the fresh intent goes out with no action. Each case ends with StartService.
		/// </summary>
		private void StartingService ( )
		{
			BugfenderService.LogDebug ( "UITraining" , "Starting service" );
			_service = new Intent ( this , typeof ( SessionService ) );
			if ( SessionService.IS_SERVICE_RUNNING == false )
			{
				BugfenderService.LogDebug ( "UITraining" , "Starting service: Is service running" );
				_service.SetAction ( "MainAction" );
				// Training data is passed through statics, not extras, so it must be set before
				// the MainAction intent is sent.
				SessionService.TrainingItems = TrainingItems;
				SessionService.CoachingPlanRequirements = Requirements;
				_service.PutExtra ( "isOnDemand" , _isOnDemandTest );
				_service.PutExtra ( "isTraining" , _isTraining );
				_service.PutExtra ( "isFreeSession" , _isFreeSession );
				_service.PutExtra ( "isRaceSession" , _isRaceSession );
				_service.PutExtra ( "raceDistance" , _raceDistance );
				_service.PutExtra ( "activityType" , (int)_activityType );
				_service.PutExtra ( "fieldType" , (int)_fieldType );
				_service.PutExtra ( "racePredictionTime" , _predictionTime.Ticks );
				_service.PutExtra ( "raceAverageSpeed" , _raceAverageSpeed );
				_service.PutExtra ( "warmupSpeed" , _warmupSpeed );
				_service.PutExtra ( "raceLabel" , _raceLabel );
				_service.PutExtra ( "trainingId" , _trainingId );
				// The same key as the incoming intent's, which the service reads too.
				_service.PutExtra ( "aproximativeDistance" , _aproximativeDistance );
				// The activity sets this flag itself, so a second call, for example after the
				// permission result, does not send MainAction again.
				SessionService.IS_SERVICE_RUNNING = true;
			}
			else if ( SessionService.IS_ACTIVITY_STARTED )
			{
				BugfenderService.LogDebug ( "UITraining" , "Starting service: Is service started" );
				_service.SetAction ( "SendDataBack" );
				if ( SessionService.IS_ACTIVITY_PAUSED )
				{
					_pauseButton.Text = _resourceManager.GetString ( "resume" , _cultureInfo );
				}
				if ( SessionService.WANTS_TO_ABORT )
				{
					_service.SetAction ( "Stop" );
					StartService ( _service );
				}
			}
			else
			{
				BugfenderService.LogDebug ( "UITraining" , "Starting service: Service not started" );
				// 50 falls in the green band of 60 or less and also lets Begin start without the
				// weak-GPS prompt; 150 gives orange.
				LocationFound ( SessionService.IS_LOCATION_FOUND ? 50 : 150 );
			}
			StartService ( _service );
		}

		/// <summary>
		/// Parameters must be read before the check below. When that check sends the user home, it
		/// returns before any view is looked up, so the view fields stay null.
		/// </summary>
		private void CustomizeView ( )
		{
			SetTheme ( );
			SetContentView ( Resource.Layout.Activity_Session );
			LoadTypefaces ( );
			GetSessionParameters ( Intent );
			if ( ( _isTraining == true || _isRaceSession == true || _activityType == ActivityType.RunningTrainingFirstTest ) && TrainingItems == null )
			{
				var nextPackageIntent = new Intent ( this , typeof ( HomeActivity ) );
				nextPackageIntent.PutExtra ( "showNoTrainingItemsPopUp" , true );
				StartActivity ( nextPackageIntent );
				return;
			}
			InitializeViewComponents ( );
			SetFontsAndColors ( );
			ConfigureView ( false );
		}

		/// <summary>
		/// Above API 19, the layout draws behind a transparent status bar; on 19 and below, a
		/// dedicated theme is used. On 23 and above, the second assignment replaces the earlier
		/// flags rather than adding to them, leaving only LightStatusBar, which draws dark
		/// status-bar icons.
		/// </summary>
		private void SetTheme ( )
		{
			if ( (int)Build.VERSION.SdkInt > 19 )
			{
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)( SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen );
				Window.SetStatusBarColor ( Color.Transparent );
			}
			else
			{
				SetTheme ( Resource.Style.Theme_Session_v19 );
			}
			if ( (int)Build.VERSION.SdkInt >= 23 )
			{
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
			}
		}

		/// <summary>
		/// Back goes through LeaveTracking and never calls the base, so it has no effect while a
		/// session runs or counts down.
		/// </summary>
		public override void OnBackPressed ( )
		{
			LeaveTracking ( );
		}

		private void InitializeViewComponents ( )
		{
			_toolbar = FindViewById<Toolbar> ( Resource.Id.Session_Toolbar );
			var drawable = ContextCompat.GetDrawable ( this.ApplicationContext , Resource.Drawable.OverflowIcon );
			drawable = new ScaleDrawable ( drawable , 0 , 10f , 10f ).Drawable;
			drawable.SetBounds ( 0 , 0 , 10 , 10 );
			_toolbar.OverflowIcon = drawable;
			SetTitle ( );
			_toolbar.SetNavigationIcon ( Resource.Drawable.ic_arrow_back );
			SetSupportActionBar ( _toolbar );
			_toolbar.NavigationClick += ( a , b ) => { LeaveTracking ( ); };
			_relative = FindViewById<RelativeLayout> ( Resource.Id.Session_Relative1 );
			_mapFragment = (SupportMapFragment)SupportFragmentManager.FindFragmentById ( Resource.Id.Ssession_MapFragment );
			// OnMapReady fires later, so _map stays null until then; GetLocationCompatAsync and
			// the permission result check for that.
			_mapFragment.GetMapAsync ( this );
			_mainData1Value = FindViewById<TextView> ( Resource.Id.Session_MainData1Value );
			_mainData1Label = FindViewById<TextView> ( Resource.Id.Session_MainData1Label );
			_mainData2Value = FindViewById<TextView> ( Resource.Id.Session_MainData2Value );
			_mainData2Label = FindViewById<TextView> ( Resource.Id.Session_MainData2Label );
			_mainData3Value = FindViewById<TextView> ( Resource.Id.Session_MainData3Value );
			_mainData3Label = FindViewById<TextView> ( Resource.Id.Session_MainData3Label );
			_recyclerView = FindViewById<RecyclerView> ( Resource.Id.Session_RecyclerView );
			_layoutManager = new LinearLayoutManager ( this , LinearLayoutManager.Horizontal , false );
			_recyclerView.SetLayoutManager ( _layoutManager );
			// Ten dp between secondary items, converted to pixels for the current screen.
			_recyclerView.AddItemDecoration ( new EqualSpacingItemDecoration ( PxFromDp ( this , 10 ) , EqualSpacingItemDecoration.HORIZONTAL ) );
			_lapListView = FindViewById<ListView> ( Resource.Id.Session_LapListView );
			_pauseButton = FindViewById<Button> ( Resource.Id.Session_PauseButton );
			_beginButton = FindViewById<Button> ( Resource.Id.Session_BeginButton );
			_lapButton = FindViewById<Button> ( Resource.Id.Session_LapButton );
			_stopButton = FindViewById<Button> ( Resource.Id.Session_StopButton );
			_lockImageButton = FindViewById<ImageButton> ( Resource.Id.Session_LockImageButton );
			_sateliteImageView = FindViewById<ImageView> ( Resource.Id.Ssession_GhostImageView );
			// _service is null until the location permission has started the service, so the
			// buttons do nothing before that.
			_pauseButton.Click += ( a , b ) =>
			{
				if ( _service == null ) return;
				_service.SetAction ( "Pause" );
				StartService ( _service );
			};
			// Stop asks for confirmation first; the negative button does nothing.
			_stopButton.Click += ( a , b ) =>
			{
				AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
				builder.SetMessage ( _resourceManager.GetString ( "stopActivityAlertDialogMessage" , _cultureInfo ) )
				       .SetTitle ( _resourceManager.GetString ( "app-caution" , _cultureInfo ) )
				       .SetPositiveButton ( _resourceManager.GetString ( "yesText" , _cultureInfo ) , ( d , e ) =>
				       {
					       if ( _service == null ) return;
					       _service.SetAction ( "Stop" );
					       StartService ( _service );
				       } )
				       .SetNegativeButton ( _resourceManager.GetString ( "noText" ) , ( h , i ) => { } );
				builder.Show ( );
			};
			_beginButton.Click += _beginButton_Click;
			_lockImageButton.Click += _lockImageButton_Click;
			_lapButton.Click += ( a , b ) =>
			{
				if ( _service == null ) return;
				_service.SetAction ( "NewLap" );
				StartService ( _service );
			};
		}

		/// <summary>
		/// Unlocking enables Stop, Pause and Lap, and locking disables them. ConfigureView disables
		/// them at the start only when the lock setting is on.
		/// </summary>
		private void _lockImageButton_Click ( object sender , EventArgs e )
		{
			if ( _isLocked == true )
			{
				_lockImageButton.SetImageDrawable ( GetDrawable ( Resource.Drawable.ic_lock_open ) );
				_stopButton.Enabled = true;
				_pauseButton.Enabled = true;
				_lapButton.Enabled = true;
				_isLocked = false;
			}
			else
			{
				_lockImageButton.SetImageDrawable ( GetDrawable ( Resource.Drawable.ic_lock ) );
				_stopButton.Enabled = false;
				_pauseButton.Enabled = false;
				_lapButton.Enabled = false;
				_isLocked = true;
			}
		}

		/// <summary>
		/// Starts at once when the last accuracy is 60 or less. Otherwise, outdoor sessions ask
		/// whether to continue with weak GPS, and indoor sessions start without asking. Starting a
		/// race clears CHANGE_RACE_LAYOUT so OnResume does not send ChangeRaceLayout again. For
		/// example, with the initial 150 outdoors the dialog appears; after LocationFound(50) it
		/// does not.
		/// </summary>
		private void _beginButton_Click ( object sender , EventArgs e )
		{
			if ( _service == null ) return;
			if ( _precision <= 60 )
			{
				_service.SetAction ( "Start" );
				StartService ( _service );
				if ( _isRaceSession && SessionService.CHANGE_RACE_LAYOUT )
				{
					SessionService.CHANGE_RACE_LAYOUT = false;
				}
			}
			else
			{
				if ( _fieldType == FieldType.Outdoor )
				{
					AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
					builder.SetMessage ( _resourceManager.GetString ( "app_weakGPSText" , _cultureInfo ) ).SetTitle ( _resourceManager.GetString ( "app_weakGPS" , _cultureInfo ) )
					       .SetPositiveButton ( _resourceManager.GetString ( "app-continue" , _cultureInfo ) , ( a , b ) =>
					       {
						       _service.SetAction ( "Start" );
						       StartService ( _service );
						       if ( _isRaceSession && SessionService.CHANGE_RACE_LAYOUT )
						       {
							       SessionService.CHANGE_RACE_LAYOUT = false;
						       }
					       } )
					       .SetNegativeButton ( _resourceManager.GetString ( "app-cancel" ) , ( a , b ) => { } );
					builder.Show ( );
				}
				else
				{
					_service.SetAction ( "Start" );
					StartService ( _service );
					if ( _isRaceSession && SessionService.CHANGE_RACE_LAYOUT )
					{
						SessionService.CHANGE_RACE_LAYOUT = false;
					}
				}
			}
		}

		/// <summary>
		/// Loads the bundled fonts used by SetFontsAndColors and the manual-tracking popup; it must
		/// run before both.
		/// </summary>
		private void LoadTypefaces ( )
		{
			_nunitoExtraBoldTypeface = Typeface.CreateFromAsset ( Assets , "fonts/Nunito/Nunito-ExtraBold.ttf" );
			_nunitoLightTypeface = Typeface.CreateFromAsset ( Assets , "fonts/Nunito/Nunito-Light.ttf" );
			_titilliumBoldItalicTypeface = Typeface.CreateFromAsset ( Assets , "fonts/TitilliumWeb/TitilliumWeb-BoldItalic.ttf" );
		}

		/// <summary>
		/// Reads the toolbar's private title view through Java reflection. It returns null when the
		/// field is missing or cannot be read, and the caller then skips the font change.
		/// </summary>
		private TextView GetActionBarTextView ( )
		{
			TextView textView = null;
			try
			{
				Field titleField = _toolbar.Class.GetDeclaredField ( "mTitleTextView" );
				titleField.Accessible = true;
				textView = (TextView)titleField.Get ( _toolbar );
			}
			catch ( Exception )
			{
			}
			return textView;
		}

		/// <summary>
		/// Makes the map display-only: custom style, no controls or gestures. The location dot
		/// appears only when fine location is granted. The camera starts at a fixed position at
		/// zoom 15, and the 270-pixel bottom padding moves the map's visual centre upward.
		/// </summary>
		public void OnMapReady ( GoogleMap map )
		{
			this._map = map;

			_map.SetMapStyle ( MapStyleOptions.LoadRawResourceStyle ( this , Resource.Raw.map_style_session ) );

			_map.UiSettings.ZoomControlsEnabled = false;
			_map.UiSettings.CompassEnabled = false;
			_map.UiSettings.SetAllGesturesEnabled ( false );
			if ( ContextCompat.CheckSelfPermission ( this , Manifest.Permission.AccessFineLocation ) == Permission.Granted )
			{
				_map.MyLocationEnabled = true;
			}
			_map.UiSettings.MyLocationButtonEnabled = false;
			_map.MoveCamera ( CameraUpdateFactory.NewLatLngZoom ( new LatLng ( 50.682784 , 4.027553 ) , 15f ) );
			_map.SetPadding ( 0 , 0 , 0 , 270 );
		}

		private void SetFontsAndColors ( )
		{
			_toolbar.SetTitleTextColor ( (int)Color.Black );
			TextView titleTextView = GetActionBarTextView ( );
			if ( titleTextView != null )
			{
				titleTextView.Typeface = _nunitoExtraBoldTypeface;
			}
			// Mutate gives this icon its own drawable state, so the black filter does not tint
			// other users of the same resource.
			_toolbar.NavigationIcon = _toolbar.NavigationIcon.Mutate ( );
			_toolbar.NavigationIcon.SetColorFilter ( Color.Black , PorterDuff.Mode.Multiply );
			_mainData1Value.Typeface = _titilliumBoldItalicTypeface;
			_mainData2Value.Typeface = _titilliumBoldItalicTypeface;
			_mainData3Value.Typeface = _titilliumBoldItalicTypeface;
			_mainData1Label.Typeface = _nunitoLightTypeface;
			_mainData2Label.Typeface = _nunitoLightTypeface;
			_mainData3Label.Typeface = _nunitoLightTypeface;
		}

		/// <summary>
		/// Item 0, data order, is always added. Item 1, Skip, is added only for trainings that are
		/// not tests or first tests. OnOptionsItemSelected dispatches on these ids.
		/// </summary>
		public override bool OnCreateOptionsMenu ( IMenu menu )
		{
			IMenuItem dataOrderMenuItem = menu.Add ( 0 , 0 , 0 , _resourceManager.GetString ( "app_session_dataOrder" , _cultureInfo ) ); // First: Group id, Second: ItemId, Third: Order id, Fourth: Title
			dataOrderMenuItem.SetIcon ( Resource.Drawable.OverflowIcon );
			dataOrderMenuItem.SetShowAsAction ( ShowAsAction.Never );
			if ( _activityType != ActivityType.RunningTrainingTest && _activityType != ActivityType.RunningTrainingFirstTest && _isTraining == true )
			{
				menu.Add ( 0 , 1 , 1 , _resourceManager.GetString ( "app-skip" , _cultureInfo ) );
				dataOrderMenuItem.SetShowAsAction ( ShowAsAction.Never );
			}
			return base.OnCreateOptionsMenu ( menu );
		}

		/// <summary>
		/// Id 0 opens the data-field order screen and id 1 sends Skip to the service. The method
		/// reports every item as handled.
		/// </summary>
		public override bool OnOptionsItemSelected ( IMenuItem item )
		{
			switch ( item.ItemId )
			{
				case 0:
					StartActivity ( typeof ( SessionDataFieldsListActivity ) );
					break;
				case 1:
					_service.SetAction ( "Skip" );
					StartService ( _service );
					break;
			}
			return true;
		}

		/// <summary>
		/// Resets the headline figures and labels to zero. It hides Lap for trainings, first tests
		/// and races that have warm-up items, disables the controls when the lock setting is on,
		/// and shows or hides distance, speed, map and satellite icon by field type. With true, it
		/// re-enables Begin and clears the map for the race after the warm-up.
		/// </summary>
		private void ConfigureView ( bool finishedRaceWarmup )
		{
			SetTitle ( );
			_lockImageButton.Visibility = ViewStates.Gone;
			_sateliteImageView.SetColorFilter ( Color.Red );
			_mainData1Value.Text = "0.00";
			_mainData2Value.Text = "00:00";
			_mainData3Value.Text = "0.0";
			_mainData1Label.Text = _resourceManager.GetString ( "app_session_distanceEx" , _cultureInfo );
			_mainData2Label.Text = _resourceManager.GetString ( "app_session_durationEx" , _cultureInfo );
			_mainData3Label.Text = _resourceManager.GetString ( "app_session_avgSpeedEx" , _cultureInfo );

			_beginButton.Text = _resourceManager.GetString ( "app-begin" , _cultureInfo );

			if ( _isTraining == true || _activityType == ActivityType.RunningTrainingFirstTest || ( _isRaceSession == true && TrainingItems.Any ( ) ) )
			{
				_lapButton.Visibility = ViewStates.Gone;
			}
			if ( _settings.Lock )
			{
				_pauseButton.Enabled = false;
				_stopButton.Enabled = false;
				_lapButton.Enabled = false;
			}
			if ( _fieldType == FieldType.Indoor )
			{
				_beginButton.Text = _resourceManager.GetString ( "app-begin" , _cultureInfo );
				_mainData1Value.Visibility = ViewStates.Invisible;
				_mainData1Label.Visibility = ViewStates.Invisible;
				_mainData3Label.Visibility = ViewStates.Invisible;
				_mainData3Value.Visibility = ViewStates.Invisible;
				_mapFragment.View.Visibility = ViewStates.Invisible;
				_sateliteImageView.Visibility = ViewStates.Invisible;
				_beginButton.Enabled = true;
			}
			else
			{
				_mainData1Value.Visibility = ViewStates.Visible;
				_mainData1Label.Visibility = ViewStates.Visible;
				_mainData3Label.Visibility = ViewStates.Visible;
				_mainData3Value.Visibility = ViewStates.Visible;
				_mapFragment.View.Visibility = ViewStates.Visible;
				_sateliteImageView.Visibility = ViewStates.Visible;
			}
			// A race with training items has a warm-up first, so Stop is relabelled to skip it. A
			// race without items has no lap list at all.
			if ( _isRaceSession && TrainingItems.Any ( ) )
			{
				_stopButton.Text = _resourceManager.GetString ( "app-skipHeating" , _cultureInfo );
			}
			else if ( _isRaceSession )
			{
				_stopButton.Text = "Stop";
				_lapButton.Visibility = ViewStates.Gone;
				_lapListView.Adapter = null;
			}
			else
			{
				_stopButton.Text = "Stop";
			}
			if ( finishedRaceWarmup )
			{
				_beginButton.Text = _resourceManager.GetString ( "app-begin" , _cultureInfo );
				_beginButton.Enabled = true;
				_map.Clear ( );
			}
		}

		/// <summary>
		/// May be called off the UI thread, so the reconfiguration is posted to it. Passing false
		/// only reapplies the initial layout.
		/// </summary>
		public void JustFinishedRaceWarmup ( bool finishedWarmup )
		{
			this.RunOnUiThread ( ( ) => { ConfigureView ( finishedWarmup ); } );
		}

		/// <summary>
		/// Sets the toolbar title from the activity type; a type not listed leaves the title as it
		/// was.
		/// </summary>
		private void SetTitle ( )
		{
			switch ( _activityType )
			{
				case ActivityType.Running:
					_toolbar.Title = _resourceManager.GetString ( "app-exerciseName-WLRun" , _cultureInfo );
					break;
				case ActivityType.Cycling:
					_toolbar.Title = _resourceManager.GetString ( "app-typeOfRun-cycling" , _cultureInfo );
					break;
				case ActivityType.Walking:
					_toolbar.Title = _resourceManager.GetString ( "app-exerciseName-WLWalk" , _cultureInfo );
					break;
				case ActivityType.Elliptical:
					_toolbar.Title = _resourceManager.GetString ( "app-elliptical" , _cultureInfo );
					break;
				case ActivityType.RunningRace:
					_toolbar.Title = _resourceManager.GetString ( "app-raceMode" , _cultureInfo );
					break;
				case ActivityType.RunningTraining:
					_toolbar.Title = _resourceManager.GetString ( "app_session_trainingrun" , _cultureInfo );
					break;
				case ActivityType.RunningTrainingTest:
					_toolbar.Title = _resourceManager.GetString ( "app-evaluation" , _cultureInfo );
					break;
				case ActivityType.RunningTrainingFirstTest:
					_toolbar.Title = _resourceManager.GetString ( "app_session_firstevaluation" , _cultureInfo );
					break;
				case ActivityType.CyclingTraining:
					_toolbar.Title = _resourceManager.GetString ( "app_session_cyclingTraining" , _cultureInfo );
					break;
				case ActivityType.EllipticalTraining:
					_toolbar.Title = _resourceManager.GetString ( "app_session_ellipticalTraining" , _cultureInfo );
					break;
				case ActivityType.WalkingTraining:
					_toolbar.Title = _resourceManager.GetString ( "app_session_walkingTraining" , _cultureInfo );
					break;
			}
		}

		/// <summary>
		/// With true, marks the session running, hides Begin and shows Pause and Stop, plus Lock
		/// when the lock setting is on. With false, it shows Begin and hides the other three. It
		/// never clears IsRunning.
		/// </summary>
		public void ToggleBegin ( bool hide )
		{
			if ( hide )
			{
				IsRunning = true;
			}
			_beginButton.Visibility = hide ? ViewStates.Invisible : ViewStates.Visible;
			if ( _settings.Lock )
			{
				_lockImageButton.Visibility = !hide ? ViewStates.Invisible : ViewStates.Visible;
			}
			else
			{
				_lockImageButton.Visibility = ViewStates.Invisible;
			}
			_pauseButton.Visibility = !hide ? ViewStates.Invisible : ViewStates.Visible;
			_stopButton.Visibility = !hide ? ViewStates.Invisible : ViewStates.Visible;
		}

		private void _toolbar_NavigationClick ( object sender , Toolbar.NavigationClickEventArgs e )
		{
			if ( IsRunning == false && _isCountingDown == false )
			{
				_service.SetAction ( "LeaveTracking" );
				StartService ( _service );
				var nextPackageIntent = new Intent ( this.ApplicationContext , typeof ( HomeActivity ) );
				this.StartActivity ( nextPackageIntent );
			}
		}

		/// <summary>
		/// Stores the accuracy for Begin and colours the satellite icon. Both bounds are inclusive:
		/// 45 or 60 gives green, 100 or 150 gives orange, and 200 gives red.
		/// </summary>
		public void LocationFound ( double precision )
		{
			_precision = precision;
			if ( precision <= 150 )
			{
				if ( precision <= 60 )
				{
					this.RunOnUiThread ( ( ) => { _sateliteImageView.SetColorFilter ( Color.Rgb ( 64 , 164 , 114 ) ); } ); // Green
				}
				else
				{
					this.RunOnUiThread ( ( ) => { _sateliteImageView.SetColorFilter ( Color.Orange ); } );
				}
			}
			else
			{
				this.RunOnUiThread ( ( ) => { _sateliteImageView.SetColorFilter ( Color.Red ); } );
			}
		}

		/// <summary>
		/// Disables Begin and shows the remaining count on it. The flag set here is never cleared
		/// in this class.
		/// </summary>
		public void UpdateCountdown ( int countdown )
		{
			_isCountingDown = true;
			this.RunOnUiThread ( ( ) => { _beginButton.Enabled = false; } );
			this.RunOnUiThread ( ( ) => { _beginButton.Text = countdown.ToString ( ); } );
		}

		/// <summary>
		/// The secondary values are computed on the caller's thread; only the view writes are
		/// posted to the UI thread. A heart rate of 25 or below is shown as "-". Durations under an
		/// hour use "mm:ss", for example "07:03"; longer ones use "h:mm:ss", for example "1:02:03".
		/// Indoor sessions fill only three keys.
		/// </summary>
		public void UpdateUI ( double currentHeartrate , TimeSpan currentExercisePace , double currentExerciseAverageHeartrate , double currentInstantSpeed ,
		                       double currentExerciseDistance , double currentExerciseAverageSpeed )
		{
			if ( _fieldType == FieldType.Indoor )
			{
				_secondaryData["app_session_data_label_bpm_current"] = currentHeartrate > 25 ? currentHeartrate.ToString ( "0" ) : "-";
				_secondaryData["app_session_data_label_bpm_session_avg"] = SessionService._activity.AverageHeartRate.ToString ( "0" );
				_secondaryData["app_session_data_label_duration"] = SessionService._activity.TotalDuration.Hours > 0
					? SessionService._activity.TotalDuration.ToString ( "h\\:mm\\:ss" )
					: SessionService._activity.TotalDuration.ToString ( "mm\\:ss" );
			}
			else
			{
				_secondaryData["app_session_data_label_pace_exercise_avg"] = currentExercisePace.Hours > 0
					? currentExercisePace.ToString ( "h\\:mm\\:ss" )
					: currentExercisePace.ToString ( "mm\\:ss" );
				_secondaryData["app_session_data_label_bpm_exercise_avg"] = currentExerciseAverageHeartrate > 25
					? currentExerciseAverageHeartrate.ToString ( "0" )
					: "-";
				// Speed is shown with one decimal and distance with two, for example 12.3 and
				// 5.27.
				_secondaryData["app_session_data_label_speed_current"] = currentInstantSpeed.ToString ( "f1" );
				_secondaryData["app_session_data_label_distance"] = SessionService._activity.TotalDistance.ToString ( "f2" );
				_secondaryData["app_session_data_label_duration"] = SessionService._activity.TotalDuration.Hours > 0
					? SessionService._activity.TotalDuration.ToString ( "h\\:mm\\:ss" )
					: SessionService._activity.TotalDuration.ToString ( "mm\\:ss" );
				_secondaryData["app_session_data_label_bpm_session_avg"] = SessionService._activity.AverageHeartRate > 25
					? SessionService._activity.AverageHeartRate.ToString ( "0" )
					: "-";
				_secondaryData["app_session_data_label_pace_session_avg"] = SessionService._activity.Pace.Hours > 0
					? SessionService._activity.Pace.ToString ( "h\\:mm\\:ss" )
					: SessionService._activity.Pace.ToString ( "mm\\:ss" );
			}

			this.RunOnUiThread ( ( ) =>
			{
				_mainData1Value.Text = currentExerciseDistance.ToString ( "f2" );
				_mainData3Value.Text = currentExerciseAverageSpeed.ToString ( "f1" );
				ReloadRecyclerView ( );
				// In free sessions, the second headline figure shows the current lap's duration
				// rather than the session time, which the Time setter skips for them.
				if ( _isFreeSession )
				{
					_mainData2Value.Text = SessionService.CurrentLap.TotalDuration.Hours > 0
						? SessionService.CurrentLap.TotalDuration.ToString ( "h\\:mm\\:ss" )
						: SessionService.CurrentLap.TotalDuration.ToString ( "mm\\:ss" );
					ReloadLapListView ( );
				}
			} );
		}

		/// <summary>
		/// Refreshes the whole secondary list from _secondaryData through the adapter that
		/// InitializeSecondaryData created.
		/// </summary>
		private void ReloadRecyclerView ( )
		{
			_adapter.NotifyDataSetChanged ( );
		}

		/// <summary>
		/// In free sessions, a new adapter is built each time over a copy of the laps ordered
		/// newest first, so the service's own list keeps its order. Otherwise the exercise adapter
		/// from SetRightLapListAdapter is only notified.
		/// </summary>
		public void ReloadLapListView ( )
		{
			if ( _isFreeSession )
			{
				_lapAdapter = new SessionLapListAdapter ( this , new List<LapDTO> ( SessionService._activity.Laps.OrderByDescending ( l => l.StartTime ) ) , SessionService.CurrentLap );
				_lapListView.Adapter = _lapAdapter;
			}
			else
			{
				_exercisesAdapter.NotifyDataSetChanged ( );
			}
		}

		public void UpdateTrainingItemsUI ( )
		{
			this.RunOnUiThread ( ( ) =>
			{
				// The fourth argument tells the adapter whether speeds are shown. It follows the
				// same rule as SetRightLapListAdapter: false only for indoor running trainings.
				if ( _fieldType == FieldType.Indoor && _activityType == ActivityType.RunningTraining )
				{
					_lapListView.Adapter = new SessionTrainingItemsListAdapter ( this , SessionService.TrainingItems , _isTraining , false );
				}
				else
				{
					_lapListView.Adapter = new SessionTrainingItemsListAdapter ( this , SessionService.TrainingItems , _isTraining , true );
				}
			} );
		}

		/// <summary>
		/// Adds every stored polyline again on each call and then fits the camera to the stored
		/// bounds with 120 pixels of padding. Any failure is ignored, for example a null map before
		/// OnMapReady, or building bounds that contain no points.
		/// </summary>
		public void UpdateMapRoad ( )
		{
			try
			{
				foreach ( PolylineOptions path in SessionService._mapPaths )
				{
					_map.AddPolyline ( path );
				}
				CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngBounds ( SessionService._mapBounds.Build ( ) , 120 );
				_map.AnimateCamera ( cameraUpdate );
			}
			catch
			{
			}
		}

		/// <summary>
		/// Recentres the camera on the point while keeping the zoom; failures, including a null
		/// map, are ignored.
		/// </summary>
		internal void UpdateMapPoint ( double latitude , double longitude )
		{
			try
			{
				CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLng ( new LatLng ( latitude , longitude ) );
				_map.AnimateCamera ( cameraUpdate );
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// The Pause button doubles as Resume, so its label follows the session state.
		/// </summary>
		public void PauseUI ( )
		{
			this.RunOnUiThread ( ( ) => { _pauseButton.Text = _resourceManager.GetString ( "resume" , _cultureInfo ); } );
		}

		public void ResumeUI ( )
		{
			this.RunOnUiThread ( ( ) => { _pauseButton.Text = _resourceManager.GetString ( "pause" , _cultureInfo ); } );
		}

		/// <summary>
		/// Shows a full-screen popup for entering a session by hand. The max heart-rate picker runs
		/// from 120 to 210 and the average from 90 to 190, each starting at its minimum. When the
		/// service has heart-rate data, the checkbox and pickers are hidden. The background behind
		/// the popup is then dimmed to 0.65.
		/// </summary>
		public void GoToManualTrackingDataPopUp ( )
		{
			View popupView = _inflater.Inflate ( Resource.Layout.Activity_ManualTrackingData , null );
			_popupWindow = new PopupWindow ( popupView , ViewGroup.LayoutParams.MatchParent , ViewGroup.LayoutParams.MatchParent );
			if ( (int)Build.VERSION.SdkInt >= 21 )
			{
				_popupWindow.Elevation = 5.0f;
			}
			Button validateButton = popupView.FindViewById<Button> ( Resource.Id.ManualTrackingData_NextButton );
			validateButton.Click += ( a , b ) =>
			{
				ReturnFromManualTracking ( );
			};

			_maxHrNumberPicker = popupView.FindViewById<NumberPicker> ( Resource.Id.ManualTrackingData_MaxHrNumberPicker );
			_maxHrNumberPicker.MaxValue = 210;
			_maxHrNumberPicker.MinValue = 120;
			_maxHrNumberPicker.Value = 120;

			_avgHrNumberPicker = popupView.FindViewById<NumberPicker> ( Resource.Id.ManualTrackingData_AvgHrNumberPicker );
			_avgHrNumberPicker.MaxValue = 190;
			_avgHrNumberPicker.MinValue = 90;
			_avgHrNumberPicker.Value = 90;

			// Uses 28 sp instead of the method's default of 30.
			UpdateNumberPickerStyle ( _maxHrNumberPicker , 28 );
			UpdateNumberPickerStyle ( _avgHrNumberPicker , 28 );

			_distanceEditText = popupView.FindViewById<EditText> ( Resource.Id.ManualTrackingData_DistanceEditText );
			var titleTextView = popupView.FindViewById<TextView> ( Resource.Id.ManualTrackingData_Title );
			var distanceSubTitleTextView = popupView.FindViewById<TextView> ( Resource.Id.ManualTrackingData_DistanceSubTitle );
			_maxHrLabelTextView = popupView.FindViewById<TextView> ( Resource.Id.ManualTrackingData_MaxHrLabel );
			_lannetraScheduleCheckBox = popupView.FindViewById<CheckBox> ( Resource.Id.ManualTrackingData_LannetraScheduleCheckBox );
			_avgHrLabelTextView = popupView.FindViewById<TextView> ( Resource.Id.ManualTrackingData_AvgHrLabel );

			_lannetraScheduleCheckBox.Click += _lannetraScheduleCheckBox_Click;

			validateButton.Text = _resourceManager.GetString ( "app-validate" , _cultureInfo );
			titleTextView.Text = _resourceManager.GetString ( "app-manualTrackingData-Title" , _cultureInfo );
			distanceSubTitleTextView.Text = _resourceManager.GetString ( "app-manualTrackingData-km" , _cultureInfo );
			_lannetraScheduleCheckBox.Text = _resourceManager.GetString ( "app-manualTrackingData-haveHrData" , _cultureInfo );
			_maxHrLabelTextView.Text = _resourceManager.GetString ( "app-manualTrackingData-maxHr" , _cultureInfo );
			_avgHrLabelTextView.Text = _resourceManager.GetString ( "app-manualTrackingData-avgHr" , _cultureInfo );
			_distanceEditText.Hint = _resourceManager.GetString ( "trackingDistanceLabelText" , _cultureInfo );

			titleTextView.Typeface = _nunitoExtraBoldTypeface;
			distanceSubTitleTextView.Typeface = _nunitoLightTypeface;
			distanceSubTitleTextView.Typeface = _nunitoLightTypeface;
			_lannetraScheduleCheckBox.Typeface = _nunitoExtraBoldTypeface;
			_maxHrLabelTextView.Typeface = _nunitoLightTypeface;
			_avgHrLabelTextView.Typeface = _nunitoLightTypeface;
			_distanceEditText.Typeface = _nunitoLightTypeface;
			validateButton.Typeface = _nunitoExtraBoldTypeface;

			// ShowPopupFields(true) hides the pickers, so with a heart-rate source neither the
			// checkbox nor the pickers can be seen.
			if ( SessionService._isHeartrateAvailable )
			{
				_lannetraScheduleCheckBox.Visibility = ViewStates.Invisible;
				ShowPopupFields ( true );
			}
			_popupWindow.ShowAtLocation ( _relative , GravityFlags.Center , 0 , 0 );

			// GetSystemService returns a Java object, so it must be cast to IWindowManager through
			// JavaCast.
			IWindowManager wm = GetSystemService ( WindowService ).JavaCast<IWindowManager> ( );

			// The dim flags are first applied to the popup content's parent window view; if that
			// cast or update throws, they are applied to the content view itself.
			try
			{
				View container = (View)_popupWindow.ContentView.Parent;
				WindowManagerLayoutParams p = (WindowManagerLayoutParams)container.LayoutParameters;
				p.Flags = WindowManagerFlags.DimBehind;
				p.DimAmount = 0.65f;
				wm.UpdateViewLayout ( container , p );
			}
			catch ( Exception )
			{
				WindowManagerLayoutParams p = (WindowManagerLayoutParams)popupView.LayoutParameters;
				p.Flags = WindowManagerFlags.DimBehind;
				p.DimAmount = 0.65f;
				wm.UpdateViewLayout ( popupView , p );
			}
		}

		/// <summary>
		/// A checked box means the user has heart-rate values to enter, so the pickers are shown;
		/// unchecking hides them again.
		/// </summary>
		private void _lannetraScheduleCheckBox_Click ( object sender , EventArgs e )
		{
			if ( _lannetraScheduleCheckBox.Checked )
			{
				ShowPopupFields ( false );
			}
			else
			{
				ShowPopupFields ( true );
			}
		}

		/// <summary>
		/// The parameter means "hide": true hides the pickers and labels, and false shows them.
		/// </summary>
		private void ShowPopupFields ( bool hidden )
		{
			if ( hidden )
			{
				_maxHrNumberPicker.Visibility = ViewStates.Invisible;
				_avgHrNumberPicker.Visibility = ViewStates.Invisible;
				_maxHrLabelTextView.Visibility = ViewStates.Invisible;
				_avgHrLabelTextView.Visibility = ViewStates.Invisible;
			}
			else
			{
				_maxHrNumberPicker.Visibility = ViewStates.Visible;
				_avgHrNumberPicker.Visibility = ViewStates.Visible;
				_maxHrLabelTextView.Visibility = ViewStates.Visible;
				_avgHrLabelTextView.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Parses the distance with the current thread culture, so "5.2" or "5,2" is accepted
		/// depending on it. An empty or non-numeric field throws, shows the error dialog and sends
		/// nothing. The heart-rate extras go out only when the box is checked.
		/// </summary>
		public void ReturnFromManualTracking ( )
		{
			try
			{
				double distance = Double.Parse ( _distanceEditText.Text );
				if ( _lannetraScheduleCheckBox.Checked )
				{
					_service.PutExtra ( "maxHR" , _maxHrNumberPicker.Value );
					_service.PutExtra ( "avgHR" , _avgHrNumberPicker.Value );
					_service.PutExtra ( "check" , true );
				}
				_service.SetAction ( "ManualTracking" );
				// The field is entered in kilometres, as its label says, and the service receives them as they are.
				_service.PutExtra ( "distance" , distance );
				StartService ( _service );
			}
			catch
			{
				AlertDialog.Builder builder = new AlertDialog.Builder ( this , Resource.Style.AlertDialog );
				builder.SetMessage ( _resourceManager.GetString ( "app-manualTrackingData-errorMsg" , _cultureInfo ) )
				       .SetNeutralButton ( _resourceManager.GetString ( "yesText" , _cultureInfo ) , ( a , b ) => { } )
				       .SetTitle ( _resourceManager.GetString ( "app-error" , _cultureInfo ) );
				builder.Show ( );
			}
		}

		/// <summary>
		/// Updates only the current heart-rate entry, again showing "-" for 25 or below, and
		/// refreshes the list.
		/// </summary>
		public void UpdateHeartrateData ( int currentHeartrate )
		{
			_secondaryData["app_session_data_label_bpm_current"] = currentHeartrate > 25 ? currentHeartrate.ToString ( "0" ) : "-";
			ReloadRecyclerView ( );
		}

		/// <summary>
		/// Restyles a NumberPicker through reflection on its private fields: the selection divider
		/// becomes transparent, and the wheel paint and the inner EditText get white text in a
		/// bundled font at the given size. Size in pixels is sp times scaled density; for example,
		/// 28 sp at 3.0 gives 84 px. A failure on any child leaves that child's default style.
		/// </summary>
		private void UpdateNumberPickerStyle ( NumberPicker picker, int textSizeSp = 30)
		{
			if ( picker == null ) return;

			int count = picker.ChildCount;
			for ( int i = 0 ; i < count ; i++ )
			{
				try
				{
					Java.Lang.Reflect.Field dividerField = picker.Class.GetDeclaredField ( "mSelectionDivider" );
					dividerField.Accessible = true;
					ColorDrawable colorDrawable = new ColorDrawable(new Color(255, 255, 255, 0));
					dividerField.Set ( picker , colorDrawable );

					View child = picker.GetChildAt ( i );
					if ( child is EditText )
					{
						Java.Lang.Reflect.Field selectorWheelPaintField = picker.Class.GetDeclaredField ( "mSelectorWheelPaint" );
						selectorWheelPaintField.Accessible = true;
						Color pickerColor = new Color ( 255 , 255 , 255 );
						Typeface pickerFont = Typeface.CreateFromAsset ( Assets , "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf" );
						Paint paint = (Paint)selectorWheelPaintField.Get ( picker );
						float pickerTextSize = textSizeSp * Resources.DisplayMetrics.ScaledDensity;
						paint.TextSize = pickerTextSize;
						paint.SetTypeface ( pickerFont );
						paint.Color = pickerColor;
						
						EditText editText = ( (EditText)child );
						editText.SetTextSize ( ComplexUnitType.Sp, textSizeSp);
						editText.SetTextColor ( pickerColor );
						editText.Typeface = pickerFont;
					}
				}
				catch ( Exception )
				{
				}
			}
		}

		/// <summary>
		/// Returns true only for Success. Errors the user can resolve are logged with their text;
		/// every other result returns false without a log.
		/// </summary>
		private bool IsGooglePlayServicesInstalled ( )
		{
			int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable ( this );
			if ( queryResult == ConnectionResult.Success )
			{
				Log.Info ( "MainActivity" , "Google Play Services is installed on this device." );
				return true;
			}

			if ( GoogleApiAvailability.Instance.IsUserResolvableError ( queryResult ) )
			{
				string errorString = GoogleApiAvailability.Instance.GetErrorString ( queryResult );
				Log.Error ( "MainActivity" , "There is a problem with Google Play Services on this device: {0} - {1}" , queryResult , errorString );
			}
			return false;
		}

		/// <summary>
		/// With the permission granted, it enables the location dot if the map is ready and starts
		/// the service. Otherwise both branches request the permission with code 0, and the answer
		/// arrives in OnRequestPermissionsResult.
		/// </summary>
		private async Task GetLocationCompatAsync( )
		{
			String[] PERMISSIONS_LOCATION = { Manifest.Permission.AccessFineLocation };
			var perms = ContextCompat.CheckSelfPermission ( this , Manifest.Permission.AccessFineLocation );
			if ( perms == Permission.Granted )
			{
				if ( _map != null )
				{
					_map.MyLocationEnabled = true;
				}
				StartingService ( );
			}
			else if ( ActivityCompat.ShouldShowRequestPermissionRationale ( this , Manifest.Permission.AccessFineLocation ) )
			{
				ActivityCompat.RequestPermissions ( this , PERMISSIONS_LOCATION , 0 );
			}
			else
			{
				ActivityCompat.RequestPermissions ( this , PERMISSIONS_LOCATION , 0 );
			}
		}

		/// <summary>
		/// Only request code 0 is handled. A grant does the same work as the granted branch of
		/// GetLocationCompatAsync.
		/// </summary>
		public override async void OnRequestPermissionsResult ( int requestCode , string[] permissions , [GeneratedEnum] Android.Content.PM.Permission[] grantResults )
		{
			switch ( requestCode )
			{
				case 0:
					{
						// A denied permission leaves the screen without a started service, so
						// _service stays null and the session buttons do nothing.
						if ( grantResults.Length > 0 && grantResults[0] == Permission.Granted )
						{
							if ( _map != null )
							{
								_map.MyLocationEnabled = true;
							}
							StartingService ( );
						}
						break;
					}
			}
		}

		/// <summary>
		/// Builds a new dictionary and adapter on every call, so a new data order from settings
		/// replaces the old list completely. Indoor sessions always get three fixed keys; outdoor
		/// sessions get one "-" entry per settings key, in stored order. A key repeated in DataKeys
		/// makes Add throw.
		/// </summary>
		private void InitializeSecondaryData ( )
		{
			Console.WriteLine ( "InitializeSecondaryData : Entering method" );
			_secondaryData = new Dictionary<string , string> ( );
			Console.WriteLine ( string.Format ( "InitializeSecondaryData : _fieldType is {0}" , _fieldType ) );
			Console.WriteLine ( "InitializeSecondaryData : _secondaryData is OK" );
			if ( _fieldType == FieldType.Indoor )
			{
				_secondaryData.Add ( "app_session_data_label_bpm_current" , "-" );
				_secondaryData.Add ( "app_session_data_label_bpm_session_avg" , "-" );
				_secondaryData.Add ( "app_session_data_label_duration" , "-" );
			}
			else
			{
				if ( _settings == null )
				{
					Console.WriteLine ( "InitializeSecondaryData : _settings is NULL" );
				}
				else
				{
					Console.WriteLine ( "InitializeSecondaryData : _settings is OK" );
				}
				if ( _settings.DataKeys == null )
				{
					Console.WriteLine ( "InitializeSecondaryData : _settings.Datakeys is NULL" );
				}
				else
				{
					Console.WriteLine ( "InitializeSecondaryData : _settings.Datakeys is OK" );
					if ( ! _settings.DataKeys.Any ( ) )
					{
						Console.WriteLine ( "InitializeSecondaryData : _settings.Datakeys contains nothing" );
					}
					else
					{
						Console.WriteLine ( "InitializeSecondaryData : _settings.Datakeys has items" );
					}
				}
				foreach ( string key in _settings.DataKeys )
				{
					_secondaryData.Add ( key , "-" );
				}
			}
			_adapter = new SessionRecyclerViewAdapter ( this , _secondaryData );
			Console.WriteLine ( "InitializeSecondaryData : _adapter is OK" );
			if ( _recyclerView == null )
			{
				Console.WriteLine ( "InitializeSecondaryData : _recyclerView is NULL" );
			}
			else
			{
				Console.WriteLine ( "InitializeSecondaryData : _recyclerView is OK" );
			}
			// This runs from OnCreate after CustomizeView. If CustomizeView returned early,
			// _recyclerView is null and there is no list to fill.
			_recyclerView?.SetAdapter ( _adapter );
		}

		/// <summary>
		/// Converts dp to pixels with the screen density and truncates: for example, 10 dp at
		/// density 2.625 gives 26.25, which becomes 26 px.
		/// </summary>
		private int PxFromDp ( Context _context , float dp )
		{
			return (int)TypedValue.ApplyDimension ( ComplexUnitType.Dip , dp , _context.Resources.DisplayMetrics );
		}

		#region Variables

		/// <summary>
		/// Static flag that OnResume reads and clears to rebuild the secondary list once.
		/// </summary>
		public static bool RELOAD_DATA_ORDER;

		#endregion

	}
}
