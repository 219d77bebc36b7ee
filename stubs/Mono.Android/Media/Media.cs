// Stand-in for Android.Media: audio focus is always granted (nothing else plays on the stand-in
// phone); a MediaPlayer keeps its state and plays nothing.
using System;
using Android.Content;

namespace Android.Media
{
    public enum Stream { Music = 3 }
    public enum AudioFocus { Gain = 1, GainTransient = 2, GainTransientMayDuck = 3, Loss = -1 }
    public enum AudioFocusRequest { Failed = 0, Granted = 1 }

    public class AudioManager : Java.Lang.Object
    {
        public interface IOnAudioFocusChangeListener : Android.Runtime.IJavaObject { void OnAudioFocusChange(AudioFocus focusChange); }
        /// <summary>
        /// The listener is never called here, so no focus loss ever reaches the app, unlike on
        /// Android.
        /// </summary>
        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint) => AudioFocusRequest.Granted;
        public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener l) => AudioFocusRequest.Granted;
    }

    public class AudioAttributes : Java.Lang.Object { }
    public class AudioFocusRequestClass : Java.Lang.Object { }

    public class MediaPlayer : Java.Lang.Object
    {
        public interface IOnPreparedListener : Android.Runtime.IJavaObject { void OnPrepared(MediaPlayer mp); }
        /// <summary>
        /// The context and resource id are ignored and a player always comes back; Android returns
        /// null if creation fails.
        /// </summary>
        public static MediaPlayer Create(Context context, int resid) => new MediaPlayer();
        public bool Looping { get; set; }
        public bool IsPlaying { get; private set; }
        public void Start() => IsPlaying = true;
        public void Stop() => IsPlaying = false;
        public void Release() => IsPlaying = false;
    }
}

namespace Android.Media
{
    public static class ThumbnailUtils
    {
        public static Android.Graphics.Bitmap ExtractThumbnail(Android.Graphics.Bitmap source, int width, int height) =>
            source == null ? null : Android.Graphics.Bitmap.CreateScaledBitmap(source, width, height, true);
    }
}

namespace Android.Media
{
    // Reads nothing: the stand-in's pictures carry no EXIF tags, so every tag has its default.
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public ExifInterface(string filename) { }
        public int GetAttributeInt(string tag, int defaultValue) => defaultValue;
    }
}
