// Stand-in for Android.Speech.Tts: the engine is ready at once; Speak prints "[speech] text" and
// tells the utterance listener that the utterance started and was done.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Speech.Tts
{
    public enum OperationResult { Error = -1, Success = 0 }
    public enum QueueMode { Flush = 0, Add = 1 }
    public enum LanguageAvailableResult { Available = 0, MissingData = -1, NotSupported = -2 }

    public abstract class UtteranceProgressListener : Java.Lang.Object
    {
        public abstract void OnStart(string utteranceId);
        public abstract void OnDone(string utteranceId);
        public abstract void OnError(string utteranceId);
    }

    public class TextToSpeech : Java.Lang.Object
    {
        public interface IOnInitListener : Android.Runtime.IJavaObject { void OnInit(OperationResult status); }
        public static class Engine { public const string KeyParamUtteranceId = "utteranceId"; }

        UtteranceProgressListener listener;
        bool shutdown;

        public TextToSpeech(Context context, IOnInitListener listener) =>
            new Handler(Looper.MainLooper).Post(() => listener?.OnInit(OperationResult.Success));

        public Java.Util.Locale Language { get; private set; }
        /// <summary>
        /// Every locale reports Available here; Android can answer MissingData or NotSupported.
        /// </summary>
        public LanguageAvailableResult SetLanguage(Java.Util.Locale loc) { Language = loc; return LanguageAvailableResult.Available; }
        public OperationResult SetOnUtteranceProgressListener(UtteranceProgressListener listener) { this.listener = listener; return OperationResult.Success; }

        public OperationResult Speak(string text, QueueMode queueMode, IDictionary<string, string> @params)
        {
            if (shutdown) return OperationResult.Error;
            string id = null;
            @params?.TryGetValue(Engine.KeyParamUtteranceId, out id);
            Android.App.DeviceHost.Print("speech", text);
            var l = listener;
            if (l != null && id != null)
                new Handler(Looper.MainLooper).Post(() => { l.OnStart(id); l.OnDone(id); });
            return OperationResult.Success;
        }

        public OperationResult Stop() => OperationResult.Success;
        public void Shutdown() => shutdown = true;
    }
}
