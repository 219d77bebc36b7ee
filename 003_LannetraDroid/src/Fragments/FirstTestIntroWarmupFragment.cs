/*
 * Presents the step of the first test's introduction that uses the step 1 texts: a localized
 * title, an introductory disclaimer and a catch phrase, over a raw video that loops while the page
 * is visible. OnCreateView inflates the layout, resolves the culture, fills all three texts and
 * then sets the font. The font step must come second because it uses a view found while filling
 * the texts. OnResume starts the video and OnPause stops it, using the _videoView that OnResume
 * assigned.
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
    public class FirstTestIntroWarmupFragment : Fragment
    {
        Android.Views.View _view;
        TextView _titleTextView;
        /// <summary>
        /// Shows the test's introduction text, placed in the layout's InitialTextView.
        /// </summary>
        TextView  _disclamer;
        TextView _catchPhraseTextView;
        System.Resources.ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        VideoView _videoView;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.FirstTestIntroWarmupFragment, null);


            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Strings are looked up in the culture that CultureInfoManager.DetermineCulture
            // returns for the thread culture.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager ci = new CultureInfoManager();
            _cultureInfo = ci.DetermineCulture(_cultureInfo);

            // Runs before InitializeFontTypeFace, which needs _catchPhraseTextView assigned here.
            InitializeViewComponents();
            InitializeFontTypeFace();
            return _view;
        }

        void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _disclamer = _view.FindViewById<TextView>(Resource.Id.InitialTextView);
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.CatchPhraseTextView);

            _titleTextView.Text = _resourceManager.GetString("app-testPresentation-step1", _cultureInfo);
            // The introduction uses its own key rather than a numbered step key.
            _disclamer.Text = _resourceManager.GetString("app-testPresentation-intro", _cultureInfo);
            _catchPhraseTextView.Text = _resourceManager.GetString("app-testPresentation-text1", _cultureInfo);
        }

        public override void OnResume()
        {
            _videoView = (VideoView)_view.FindViewById(Resource.Id.videoView);

            // Points at the warm-up video among this package's raw resources.
            var uri = Android.Net.Uri.Parse("android.resource://" + Activity.PackageName + "/" + Resource.Raw.FirstTestIntroWarmup);
            _videoView.SetVideoURI(uri);
            // The listener sets looping once the player is prepared.
            _videoView.SetOnPreparedListener(new FirstTestIntroWarmupFragmentVideoLoop());

            // Playback restarts on every resume, since OnPause stops it.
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

            // Only the catch phrase is restyled; the title and the introduction keep the layout's
            // fonts.
            _catchPhraseTextView.Typeface = boldTypeFace;

        }
    }

    /// <summary>
    /// Enables looping on the prepared player, so the clip repeats until it is stopped.
    /// </summary>
    class FirstTestIntroWarmupFragmentVideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
