/*
 * Shows one step of the first test's introduction: a localized title and text plus a bundled video
 * that loops while the fragment is on screen. OnCreateView inflates the layout, resolves the
 * culture, and fills the texts before applying the font, because the font step uses the text view
 * the first step finds. OnResume loads the video from the app's raw resources and starts it.
 * OnPause stops the video and depends on OnResume having set _videoView.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using LanneTra.Resources.Strings;
using DrariZo.Models.Enums;
using Fragment = Android.Support.V4.App.Fragment;

namespace LanneTra.Droid.Fragments
{
    public class FirstTestIntroRestingFragment : Fragment
    {
        Android.Views.View _view;
        TextView _catchPhraseTextView;
        TextView _titleTextView;

        System.Resources.ResourceManager _resourceManager;
        CultureInfo _cultureInfo;
        VideoView _videoView;
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.FirstTestIntroRestingFragment, null);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // Starts from the thread's culture and lets CultureInfoManager.DetermineCulture
            // replace it; the strings are then looked up in the returned culture.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager ci = new CultureInfoManager();
            _cultureInfo = ci.DetermineCulture(_cultureInfo);

            // Must run before InitializeFontTypeFace, which sets the font on _catchPhraseTextView,
            // a field assigned only in this call.
            InitializeViewComponents();
            InitializeFontTypeFace();
            return _view;

        }

        public override void OnResume()
        {
            _videoView = (VideoView)_view.FindViewById(Resource.Id.videoView);
            // Builds an android.resource URI from the package name and the numeric id of the raw
            // video.
            var uri = Android.Net.Uri.Parse("android.resource://" + Activity.PackageName + "/" + Resource.Raw.FirstTestIntroResting);
            _videoView.SetVideoURI(uri);
            // Looping is switched on only once the player is prepared, through the listener
            // defined below.
            _videoView.SetOnPreparedListener(new FirstTestIntroRestingFragmentVideoLoop());

            // Playback restarts on every resume because OnPause stops it.
            _videoView.Start();

            base.OnResume();
        }

        public override void OnPause()
        {

            _videoView.StopPlayback();

            base.OnPause();
        }

        void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.CatchPhraseTextView);


            // Uses the step 5 keys; the resource manager resolves them for _cultureInfo.
            _titleTextView.Text = _resourceManager.GetString("app-testPresentation-step5", _cultureInfo);
            _catchPhraseTextView.Text = _resourceManager.GetString("app-testPresentation-text5", _cultureInfo);
        }
        void Videoview_Prepared(object sender, EventArgs e)
        {

        }
        void InitializeFontTypeFace()
        {
            var normalTypeface = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            var boldTypeFace = Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            // Only the catch phrase gets a custom font; the title keeps the layout's font.
            _catchPhraseTextView.Typeface = boldTypeFace;

        }
    }

    /// <summary>
    /// Prepared listener that turns on looping, so the intro video repeats until OnPause stops it.
    /// </summary>
    class FirstTestIntroRestingFragmentVideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
