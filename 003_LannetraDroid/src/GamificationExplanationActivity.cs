/*
 * Shows the gamification explanation text and the list of fit ranks kept by FitStorageManager, the
 * same store that SyncFits in AuthenticateActivity fills. Everything is set up in OnCreate. The
 * exit button closes the screen the same way the back button does.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using LanneTra.Droid.Adapters;
using LanneTra.Resources.Strings;
using Lannetra.Droid.Models;
using System;
using System.Globalization;
using System.Threading;

namespace LanneTra.Droid
{
    [Activity(Label = "GamificationExplanationActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GamificationExplanationActivity : Activity
    {
        #region Properties

        private System.Resources.ResourceManager _resourceManager;
        private CultureInfo _cultureInfo;

        #endregion Properties

        #region Constructor

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.GamificationExplanation);

            // Resource text comes from the same culture lookup as the other screens: the thread
            // culture adjusted by CultureInfoManager.
            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureInfoManager = new CultureInfoManager();
            _cultureInfo = cultureInfoManager.DetermineCulture(_cultureInfo);

            var descriptionTextView = FindViewById<TextView>(Resource.Id.gamificationExplanationDescriptionTextView);
            var gameificationRanksListView = FindViewById<ListView>(Resource.Id.gameificationRanksListView);
            // Ranks are read once, when the screen is created. A refresh that finishes later only
            // shows up after the screen is opened again.
            var ranks = FitStorageManager.GetAllRanks();
            gameificationRanksListView.Adapter = new GamificationRankListAdapter(this, ranks);

            descriptionTextView.Text = _resourceManager.GetString("app-gamification-explanation", _cultureInfo);
            // Unlike the login screen, this text uses a Maven Pro font from the assets.
            var fontTypeface = Typeface.CreateFromAsset(Assets, "fonts/Maven Pro Regular.otf");
            descriptionTextView.Typeface = fontTypeface;

            var imgButtonExit = FindViewById<ImageButton>(Resource.Id.gamificationExplanationImageButtonExit);
            imgButtonExit.Click += CloseImageButton_Click;
           
        }

        #endregion Constructor

        #region Methods

        private void CloseImageButton_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        #endregion Methods
    }
}
