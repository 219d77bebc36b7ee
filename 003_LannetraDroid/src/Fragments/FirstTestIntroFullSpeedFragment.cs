/*
 * Shows one step of the first-test introduction: a localized title and catch phrase above a
 * looping video clip from the app's raw resources. OnCreateView inflates the layout, resolves the
 * culture and fills the texts. Each OnResume sets the clip's URI, attaches the looping listener
 * and starts playback; OnPause stops it. The listener class at the end turns on looping once the
 * player is prepared.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views.Animations;
using Square.Picasso;
using System;
using System.Threading;
using Android.Media;
using Android.Net;

namespace LanneTra.Droid.Fragments
{
    public class FirstTestIntroFullSpeedFragment :Android.Support.V4.App.Fragment
    {
        View _view;
        TextView _titleTextView;
        TextView _catchPhraseTextView;
        System.Resources.ResourceManager _resourceManager;
        System.Globalization.CultureInfo _cultureInfo;
        VideoView _videoView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = inflater.Inflate(Resource.Layout.FirstTestIntroFullSpeedFragment, null);

            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            var cultureManager = new CultureInfoManager();
            // Every string lookup below uses the culture returned here, so it must be resolved
            // before InitializeViewComponents.
            _cultureInfo = cultureManager.DetermineCulture(_cultureInfo);
            InitializeViewComponents();
            // Runs after InitializeViewComponents because it styles the catch-phrase view found
            // there.
            InitializeFontTypeFace();
            return _view;
        }

       private void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.titleTextView);
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.catchPhraseTextView);
            // The step6/text6 keys pick this step's title and text.
            _titleTextView.Text = _resourceManager.GetString("app-testPresentation-step6", _cultureInfo);
            _catchPhraseTextView.Text = _resourceManager.GetString("app-testPresentation-text6", _cultureInfo);
        }

        public override void OnResume()
        {
            // Rebuilt on each resume: StopPlayback in OnPause releases the player, so the URI must
            // be set again before Start.
            _videoView = (VideoView)_view.FindViewById(Resource.Id.videoView);
            // Points at the Intro6 raw resource inside this app's package.
            global::Android.Net.Uri uri = global::Android.Net.Uri.Parse("android.resource://" + Activity.PackageName + "/" + Resource.Raw.Intro6);
            _videoView.SetVideoURI(uri);
            // A new listener is attached each time; it sets looping once the clip is prepared.
            _videoView.SetOnPreparedListener(new FirstTestIntroFullSpeedFragmentVideoLoop());
            _videoView.Start();
            base.OnResume();
        }

        public override void OnPause()
        {
            _videoView.StopPlayback();
            base.OnPause();
        }

        private void InitializeFontTypeFace()
        {
            var lightTypeFace = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Light.ttf");
            var regular = Android.Graphics.Typeface.CreateFromAsset(Activity.Assets, "fonts/RobotoCondensed/RobotoCondensed-Regular.ttf");

            // Only the catch phrase is given the regular face; the title keeps its layout font.
            _catchPhraseTextView.Typeface = regular;
        }
    }

    /// <summary>
    /// Prepared listener that sets Looping on the MediaPlayer once the clip is ready, so the clip
    /// repeats until OnPause stops playback.
    /// </summary>
    class FirstTestIntroFullSpeedFragmentVideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
