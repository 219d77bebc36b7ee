/*
 * Presents the step of the first test's introduction that uses the step 4 texts, with a raw video
 * that loops while the page is shown. OnCreateView inflates the layout, resolves the culture, sets
 * the localized texts and then the font; the font step depends on the catch phrase view that the
 * text step finds. Playback begins in OnResume and stops in OnPause, which relies on the
 * _videoView assigned in OnResume.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Graphics;
using Android.Media;
using Android.Net;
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
    public class FirstTestIntroSprintingFragment : Fragment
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
            _view = inflater.Inflate(Resource.Layout.FirstTestIntroSprintingFragment, null);


            _resourceManager = LanneTra.Resources.Strings.Resources.ResourceManager;
            // CultureInfoManager.DetermineCulture may replace the thread culture, and the strings
            // are then read in whatever culture it returns.
            _cultureInfo = Thread.CurrentThread.CurrentCulture;
            CultureInfoManager ci = new CultureInfoManager();
            _cultureInfo = ci.DetermineCulture(_cultureInfo);

            // Must precede InitializeFontTypeFace, which sets the font on the view this call looks
            // up.
            InitializeViewComponents();
            InitializeFontTypeFace();
            return _view;
        }

        void InitializeViewComponents()
        {
            _titleTextView = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _catchPhraseTextView = _view.FindViewById<TextView>(Resource.Id.CatchPhraseTextView);

            // Step 4 keys, resolved in _cultureInfo.
            _titleTextView.Text = _resourceManager.GetString("app-testPresentation-step4", _cultureInfo);
            _catchPhraseTextView.Text = _resourceManager.GetString("app-testPresentation-text4", _cultureInfo);
        }

        public override void OnResume()
        {
            _videoView = (VideoView)_view.FindViewById(Resource.Id.videoView);

            // Addresses the raw video bundled in this package by its resource id.
            var uri = Android.Net.Uri.Parse("android.resource://" + Activity.PackageName + "/" + Resource.Raw.FirstTestIntroSprinting);
            _videoView.SetVideoURI(uri);
            // Looping is enabled inside the prepared callback, not before.
            _videoView.SetOnPreparedListener(new FirstTestIntroSprintingFragmentVideoLoop());

            // Starts again on each resume because OnPause stops it.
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

            // The custom font goes only on the catch phrase.
            _catchPhraseTextView.Typeface = boldTypeFace;

        }
    }

    /// <summary>
    /// Sets the prepared player to loop, so the clip repeats until OnPause stops it.
    /// </summary>
    class FirstTestIntroSprintingFragmentVideoLoop : Java.Lang.Object, MediaPlayer.IOnPreparedListener
    {
        public void OnPrepared(MediaPlayer mp)
        {
            mp.Looping = true;
        }
    }
}
