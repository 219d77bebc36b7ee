/*
 * Passes speech progress from the summary screen's TextToSpeech engine back to the
 * FreeRunSummaryActivity it was created with.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static Android.Speech.Tts.TextToSpeech;

namespace LanneTra.Droid
{
    public class FreerunSummaryUtteranceProgressListener : Android.Speech.Tts.UtteranceProgressListener
    {
        private FreeRunSummaryActivity _parent;
        public FreerunSummaryUtteranceProgressListener(FreeRunSummaryActivity parent) 
        {
            
            _parent = parent;
        }

        /// <summary>
        /// Each finished utterance releases the audio focus that Speak requested; start and error
        /// only write to the console.
        /// </summary>
        public override void OnDone(string utteranceId)
        {
            _parent.AbandonAudioFocus();
        }

        public override void OnError(string utteranceId)
        {
            Console.WriteLine("ok");
        }

        public override void OnStart(string utteranceId)
        {
            Console.WriteLine("ok");
        }
    }
}
