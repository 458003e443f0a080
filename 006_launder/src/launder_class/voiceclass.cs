/*
 * Speaks text aloud through a SpeechLib SpVoice, using the voice described as Girl XiaoKun and
 * only when that voice is present.
 */
using System;
using System.Collections;
namespace launder.launder_class
{
    public  class voiceclass
    {

        SpeechLib.SpVoice speech = new SpeechLib.SpVoiceClass();
        int speechRate = 5;
        int volume = 100;
        bool paused = false;
        /// <summary>
        /// Holds the descriptions of the voices in the order they are listed, so a position in this
        /// list is also used as the voice's index in GetVoices.
        /// </summary>
        System.Collections.ArrayList sounds = new System.Collections.ArrayList();

        public voiceclass()
        {
            // Any failure while listing voices is swallowed, which leaves the list empty so that
            // playsound then says nothing.
            try
            {
                foreach (SpeechLib.ISpeechObjectToken d in speech.GetVoices(String.Empty, String.Empty))
                {
                    this.sounds.Add(d.GetDescription(49));
                }
            }
            catch
            {

            }
        }

        public void playsound(string tbspeech)
        {
            // While paused, a call only resumes the earlier speech, and the new text is not
            // spoken.
            if (paused)
            {
                speech.Resume();
                paused = false;
            }
            else
            {
                try
                {
                    if (sounds.Contains("Girl XiaoKun"))
                    {
                        speech.Rate = speechRate;
                        speech.Volume = volume;
                        speech.Voice = speech.GetVoices(string.Empty, string.Empty).Item(sounds.IndexOf("Girl XiaoKun", 0, sounds.Count));
                        // The async flag makes Speak return at once while speech goes on.
                        speech.Speak(tbspeech, SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync);
                    }
                }
                catch
                {

                }
            }
        }
    }
}
