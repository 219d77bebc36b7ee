/*
 * Wraps Android text-to-speech for a session. The constructor starts the engine with this object
 * as its init listener. On success, OnInit attaches a progress listener and notifies the
 * SessionService caller. Speak and SpeakForCountdown each check the Voice setting, request
 * duckable audio focus, set the language and log and speak the text. The nested listener's OnDone
 * then abandons that focus.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Speech.Tts;
using Java.Lang;
using Java.Util;

namespace LanneTra.Droid.Services
{
    public class VoiceManager : Java.Lang.Object, TextToSpeech.IOnInitListener
    {
        /// <summary>
        /// Fetched once in the constructor; its Voice flag gates both speak methods.
        /// </summary>
        private SettingsApp _settings;

        private Context _context;
        private AudioManager _am;
        private TextToSpeech _speaker;

        private CultureInfo _cultureInfo;
        private SessionService _caller;

        private AudioAttributes _playbackAttributes;
        private AudioFocusRequestClass _focusRequest;

        public class CustomUtteranceProgressListener : UtteranceProgressListener
        {
            private VoiceManager _parent;
            public CustomUtteranceProgressListener(VoiceManager parent)
            {
                _parent = parent;
            }

            public override void OnDone(string utteranceId)
            {
                _parent.AbandonAudioFocus();
            }

            public override void OnError(string utteranceId)
            {
            }

            public override void OnStart(string utteranceId)
            {
            }
        }

        public VoiceManager(Context context, CultureInfo cultureInfo, SessionService caller)
        {
            _context = context;
            _settings = SettingsSingleton.GetInstance(this._context).GetSettings();
            // Passing this as the listener makes the engine call OnInit back once it is ready.
            _speaker = new TextToSpeech(_context, this);

            _am = (AudioManager)_context.GetSystemService(Context.AudioService);

            _cultureInfo = cultureInfo;

            _caller = caller;
        }

        public void Dispose()
        {
        }

        public void OnInit([GeneratedEnum] OperationResult status)
        {
            if (status.Equals(OperationResult.Success))
            {
                // The progress listener is attached only on success, so focus is released in
                // OnDone only after a successful init.
                _speaker.SetOnUtteranceProgressListener(new CustomUtteranceProgressListener(this));
                _caller.TTSInitialized();
            }
            else
            {
                System.Console.WriteLine("was quiet");
            }
        }

        /// <summary>
        /// Speaks the specified text
        /// </summary>
        public void Speak(string text)
        {
            if (_settings.Voice)
            {
                // Focus is requested with a null listener; if it is not granted, the text is
                // dropped without speaking.
                if (_am.RequestAudioFocus(null, Android.Media.Stream.Music, AudioFocus.GainTransientMayDuck) == AudioFocusRequest.Granted)
                {
                    // The utterance id is what makes the engine report progress, so OnDone fires
                    // and focus is abandoned.
                    var map = new Dictionary<string, string>
                {
                    { TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance" }
                };

                    // Only the language part of the culture is used, so fr-FR becomes Locale "fr".
                    Locale locale = new Locale(_cultureInfo.TwoLetterISOLanguageName);
                    _speaker.SetLanguage(locale);

                    BugfenderService.LogDebug("Voice", text);
                    // Add appends this text after anything already queued.
                    _speaker.Speak(text, QueueMode.Add, map);
                }
            }
        }

        public void AbandonAudioFocus()
        {
            // Null matches the null listener passed in both focus requests.
            _am.AbandonAudioFocus(null);
        }

        /// <summary>
        /// Speaks the specified text
        /// </summary>
        public void SpeakForCountdown(string text)
        {
            if (_settings.Voice)
            {
                if (_am.RequestAudioFocus(null, Android.Media.Stream.Music, AudioFocus.GainTransientMayDuck) == AudioFocusRequest.Granted)
                {
                    var map = new Dictionary<string, string>
                {
                    { TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance" }
                };

                    Locale locale = new Locale(_cultureInfo.TwoLetterISOLanguageName);
                    _speaker.SetLanguage(locale);

                    BugfenderService.LogDebug("Voice", text);
                    // Flush discards queued and current speech so the countdown text plays
                    // immediately.
                    _speaker.Speak(text, QueueMode.Flush, map);
                }
            }
        }

        /// <summary>
        /// Stop speaking the current text
        /// </summary>
        public void StopSpeaking()
        {
            _speaker.Stop();
        }

        public void ShutdownSpeaker()
        {
            // After Shutdown this engine cannot speak again.
            _speaker.Shutdown();
        }

        public TextToSpeech GetSpeech()
        {
            return _speaker;
        }
    }
}
