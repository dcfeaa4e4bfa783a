/*
 * Speaks text, either blocking or asynchronously, with adjustable volume and speed.
 */
namespace Alvimex.Devices
{
    public interface ISpeech
    {
        int SoundVolume { get; set; }
        int VoiceSpeed { get; set; }
        void Speak(string text);
        void SpeakAsync(string text);
    }
}
