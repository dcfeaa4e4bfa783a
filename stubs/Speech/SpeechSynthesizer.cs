// Stand-in for System.Speech's SpeechSynthesizer (Windows only, absent from Mono), with the members
// MsSpeech calls. There is no voice output here: speaking returns at once, as with no audio device.
using System;

namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
        private int _rate;
        private int _volume = 100;

        public int Rate
        {
            get => _rate;
            set => _rate = value >= -10 && value <= 10 ? value : throw new ArgumentOutOfRangeException(nameof(value));
        }

        public int Volume
        {
            get => _volume;
            set => _volume = value >= 0 && value <= 100 ? value : throw new ArgumentOutOfRangeException(nameof(value));
        }

        public void Speak(string textToSpeak)
        {
        }

        public void SpeakAsync(string textToSpeak)
        {
        }
    }
}
