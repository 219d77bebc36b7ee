using Android.Speech.Tts;

namespace LanneTra.Droid
{
    /// <summary>
    /// Gives audio focus back when the stress test summary has finished speaking an utterance.
    /// </summary>
    public class StressTestUtteranceProgressListener : UtteranceProgressListener
    {
        private StressTestSummaryActivity _parent;

        public StressTestUtteranceProgressListener(StressTestSummaryActivity parent)
        {
            _parent = parent;
        }

        public override void OnDone(string utteranceId)
        {
            _parent.AbandonAudioFocus();
        }

        public override void OnError(string utteranceId)
        { }

        public override void OnStart(string utteranceId)
        { }
    }
}
