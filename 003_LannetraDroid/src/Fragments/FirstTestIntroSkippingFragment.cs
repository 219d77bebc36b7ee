/*
 * Presents the step of the first test's introduction that uses the step 3 texts, with a bundled
 * video looping behind them while the fragment is visible. OnCreateView inflates the layout,
 * resolves the culture, fills the texts and then applies the font; this order matters because the
 * font step needs the text view found while filling. OnResume loads and starts the video, and
 * OnPause stops it, using the _videoView that OnResume set.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.Resources.Strings;
using DrariZo.Models.Enums;
using Java.Text;
using Android.Net;
using Android.App;
using Fragment = Android.Support.V4.App.Fragment;

namespace LanneTra.Droid.Fragments
{
    public class FirstTestIntroSkippingFragment : Fragment
    {
        Android.Views.View _view;
        TextView _titleTextView;
        TextView _catchPhraseTextView; 
        System.Resources.ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        VideoView _videoView;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.FirstTestIntroSkippingFragment, null);


            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // The thread culture goes through CultureInfoManager.DetermineCulture, and the result
            // picks the language for the strings below.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager ci = new CultureInfoManager();
            _cultureInfo = ci.DetermineCulture(_cultureInfo);

            // Runs first because InitializeFontTypeFace uses _catchPhraseTextView, which this call
            // assigns.
            InitializeViewComponents();
            InitializeFontTypeFace();
            return _view;
        }

        void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.CatchPhraseTextView);

            // Reads the step 3 title and text keys in the resolved culture.
            _titleTextView.Text = _resourceManager.GetString("app-testPresentation-step3", _cultureInfo);
            _catchPhraseTextView.Text = _resourceManager.GetString("app-testPresentation-text3", _cultureInfo);
        }

        public override void OnResume()
        {
            _videoView = (VideoView)_view.FindViewById(Resource.Id.videoView);

            // The URI points at the raw video inside this app's own package, found by its resource
            // id.
            var uri = Android.Net.Uri.Parse("android.resource://" + Activity.PackageName + "/" + Resource.Raw.FirstTestIntroSkipping);
            _videoView.SetVideoURI(uri);
            // The listener makes the player loop once it is prepared.
            _videoView.SetOnPreparedListener(new FirstTestIntroSkippingFragmentVideoLoop());

            // Started on each resume, since every pause stops playback.
            _videoView.Start();

            base.OnResume();
        }

        public override void OnPause()
        {
            _videoView.StopPlayback();

            base.OnPause();
        }

        void Videoview_Prepared(object sender, EventArgs e)
        {

        }

        void InitializeFontTypeFace()
        {
            var normalTypeface = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            var boldTypeFace = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            // Only the catch phrase gets the custom font.
            _catchPhraseTextView.Typeface = boldTypeFace;

        }
    }

    /// <summary>
    /// Turns on looping when the player is ready, so the clip repeats until playback is stopped.
    /// </summary>
    class FirstTestIntroSkippingFragmentVideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
