/*
 * Lets the user pick an app color theme from a fixed list, saves the choice in the app settings
 * and restarts the home screen. The entries are shown through ColorListAdapter. Tapping one stores
 * its position in the settings object from SettingsSingleton, serializes the whole settings object
 * to JSON through LocalStorageManager, and launches HomeActivity in a cleared task.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using LanneTra.Droid.Activities;
using LanneTra.Droid.ViewModels;
using LanneTra.Resources.Strings;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace LanneTra.Droid
{
    [Activity(Label = "ColorActivity")]
    public class ColorActivity : Activity
    {
        private System.Resources.ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;
        private ListView _colorListView;
        private SettingsApp _settings;
        private LocalStorageManager _localStorageManager;
        private Toolbar _toolbar;

       protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ColorSetting);
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;

            var cultureInfoManager = new CultureInfoManager();  //cultuur is afhankelijk van de plaats waar de app gebruikt wordt vb teksten opgems detail
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            // The whole settings object is serialized again on every pick, so any other values it
            // holds are written back along with ThemeSelected.
            _settings = SettingsSingleton.GetInstance(ApplicationContext).GetSettings();
            _localStorageManager = new LocalStorageManager();

            _colorListView = FindViewById<ListView>(Resource.Id.colorSettingListView);
            _toolbar = FindViewById<Toolbar>(Resource.Id.lannetra_toolbar);

            _toolbar.Title = _resourceManager.GetString("app-settings-color", _cultureInfo);
            _toolbar.SetNavigationIcon(Resource.Drawable.arrow);
            _toolbar.NavigationClick += _toolbar_NavigationClick;
            // The order of this list is the theme numbering, because the saved value is the tapped
            // position: Red is 0, Blue 5 and Orange 12. Inserting or reordering entries changes
            // which color an already saved number selects.
            var colors = new List<ColorViewModel>();
            colors.Add(new ColorViewModel("#f44336", "Red"));
            colors.Add(new ColorViewModel("#E91E63", "Pink"));
            colors.Add(new ColorViewModel("#9C27B0", "Purple"));
            colors.Add(new ColorViewModel("#673AB7", "Deep Purple"));
            colors.Add(new ColorViewModel("#3F51B5", "Indigo"));
            colors.Add(new ColorViewModel("#2196F3", "Blue"));
            colors.Add(new ColorViewModel("#03A9F4", "Light Blue"));
            colors.Add(new ColorViewModel("#00BCD4", "Cyan"));
            colors.Add(new ColorViewModel("#009688", "Teal"));
            colors.Add(new ColorViewModel("#4CAF50", "Green"));
            colors.Add(new ColorViewModel("#8BC34A", "Light Green"));
            colors.Add(new ColorViewModel("#CDDC39", "Lime"));
            colors.Add(new ColorViewModel("#FF9800", "Orange"));

            var colorAdapter = new ColorListAdapter(this, colors);
            _colorListView.Adapter = colorAdapter;
            _colorListView.ItemClick += _colorListView_ItemClick;
        }

        /// <summary>
        /// The toolbar arrow behaves like the system back button.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            this.OnBackPressed();
        }

        private void _colorListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position is the tapped row's index in the list view, not a color value.
            _settings.ThemeSelected = e.Position;
            _localStorageManager.SaveSettings(ApplicationContext, JsonConvert.SerializeObject(_settings));
            var intent = new Intent(ApplicationContext, typeof(HomeActivity));
            // ClearTask together with NewTask finishes every activity in the current task before
            // HomeActivity starts, so every earlier screen, this one included, is closed.
            // TaskOnHome puts the new task above the home screen, so pressing back from
            // HomeActivity returns to the launcher.
            intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask | ActivityFlags.TaskOnHome);
            StartActivity(intent);
        }

    }
}
