/*
 * Lets the user reorder the data fields shown during a session. The draggable list is bound to the
 * DataKeys of the shared settings object. On leaving, by back press or by the toolbar arrow, the
 * whole settings object is serialized to JSON and saved locally. SessionActivity.RELOAD_DATA_ORDER
 * is then raised so the session screen can pick up the saved order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using DraggableListView;
using LanneTra.Droid.Activities;
using LanneTra.Droid.Adapters;
using LanneTra.Resources.Strings;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid.Activities {
	[Activity(Label = "SessionDataFieldsListActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

	public class SessionDataFieldsListActivity : AppCompatActivity {

		private List<string> items;
		private DraggableListView.DraggableListView _draggableListView;
		private Toolbar _toolbar;
		private Typeface _nunitoExtraBoldTypeface;
		private Typeface _nunitoRegularTypeface;
		private ResourceManager _resourceManager;
		private CultureInfo _cultureInfo;
		private SettingsApp _settings;
		private LocalStorageManager _localStorageManager;

		protected override void OnCreate(Bundle savedInstanceState) {
			base.OnCreate(savedInstanceState);

			// Above API 19 the layout extends under a transparent status bar; older versions use
			// the no-action-bar theme instead.
			if ((int)Build.VERSION.SdkInt > 19) {
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
				Window.SetStatusBarColor(Android.Graphics.Color.Transparent);
			} else {
				SetTheme(Resource.Style.MainTheme_NoActionBar);
			}

			// From API 23 on, the status bar is asked for dark icons through LightStatusBar.
			if ((int)Build.VERSION.SdkInt >= 23) {
				Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
			}

			SetContentView(Resource.Layout.SessionDataEditActivity);


			var draggableListView = FindViewById<DraggableListView.DraggableListView>(Resource.Id.draggableListView);

			_resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
			_cultureInfo = Thread.CurrentThread.CurrentCulture;
			CultureInfoManager cim = new CultureInfoManager();
			_cultureInfo = cim.DetermineCulture(_cultureInfo);


			// OnBackPressed serializes this same settings object, so the saved JSON carries
			// DataKeys as they stand at that moment.
			_settings = SettingsSingleton.GetInstance(this).GetSettings();
			_localStorageManager = new LocalStorageManager();

			draggableListView.Adapter = new DraggableListAdapter(this, _settings.DataKeys);

			InitializeViewComponents();
		}

		private void InitializeViewComponents() {
			_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
			SetupToolbar();
		}

		private void SetupToolbar() {
			_toolbar.Title = _resourceManager.GetString("app_session_dataOrder", _cultureInfo);
			_toolbar.SetNavigationIcon(Resource.Drawable.back);
			// Typefaces must be loaded before the title view gets its font below.
			LoadTypefaces();
			_toolbar.SetTitleTextColor((int)Android.Graphics.Color.Black);
			// May be null when the reflected field is not available; the title then keeps its
			// default font.
			TextView titleTextView = GetActionBarTextView();
			if (titleTextView != null) {
				titleTextView.Typeface = _nunitoExtraBoldTypeface;
			}
			// A Multiply filter tints the back arrow black to match the title.
			_toolbar.NavigationIcon.SetColorFilter(Android.Graphics.Color.Black, PorterDuff.Mode.Multiply);

			_toolbar.NavigationClick += (object sender, Toolbar.NavigationClickEventArgs e) => {
				OnBackPressed();
			};
		}

		/// <summary>
		/// Settings are saved and the reload flag raised before base.OnBackPressed closes the
		/// screen. The toolbar arrow also routes here, so both exits save.
		/// </summary>
		public override void OnBackPressed() {

			_localStorageManager.SaveSettings(this, JsonConvert.SerializeObject(_settings));
			SessionActivity.RELOAD_DATA_ORDER = true;
			base.OnBackPressed();
		}

		private void LoadTypefaces() {
			_nunitoExtraBoldTypeface = Typeface.CreateFromAsset(Assets, "fonts/Nunito/Nunito-ExtraBold.ttf");
		}

		private TextView GetActionBarTextView() {
			TextView yourTextView = null;
			try {
				// Reads the support Toolbar's private title field by reflection. Any failure is
				// swallowed and yields null.
				Java.Lang.Reflect.Field f = _toolbar.Class.GetDeclaredField("mTitleTextView");
				f.Accessible = true;
				yourTextView = (TextView)f.Get(_toolbar);
			} catch (System.Exception) {
			}
			return yourTextView;
		}
	}
}
