/*
 * Wraps one SpeechSynthesizer, reached through the static Instance, for speaking text with the
 * computer's speech engine. Speak blocks until the text has been spoken and logs any failure.
 * SpeakAsync queues the text and returns at once, without catching errors.
 */
using System;
using System.Speech.Synthesis;
using System.Runtime.ConstrainedExecution;

namespace Alvimex.Devices
{
    public class MsSpeech
    {
        private readonly SpeechSynthesizer Synthesizer;

        /// <summary>
        /// Creation errors are logged and not rethrown, so Instance is still created.
        /// </summary>
        private MsSpeech()
        {
            try
            {
                Synthesizer = new SpeechSynthesizer();
            }
            catch (Exception e)
            {
                LogHelper.Error("初始化MS语音引擎出错:" + e.Message);
            }
        }

        /// <summary>
        /// Maps to SpeechSynthesizer.Rate, which accepts -10 to 10.
        /// </summary>
        public int VoiceSpeed
        {
            get => Synthesizer.Rate;
            set => Synthesizer.Rate = value;
        }

        /// <summary>
        /// Maps to SpeechSynthesizer.Volume, which accepts 0 to 100.
        /// </summary>
        public int Volume
        {
            get => Synthesizer.Volume;
            set => Synthesizer.Volume = value;
        }

        public void Speak(string text)
        {
            // Null, empty or whitespace-only text is skipped.
            if (!string.IsNullOrWhiteSpace(text))
            {
                try
                {
                    Synthesizer.Speak(text);
                }
                catch (Exception e)
                {
                    LogHelper.Error("播放电脑语音异常," + e.Message);
                }
            }
        }

        public void SpeakAsync(string text)
        {
            Synthesizer.SpeakAsync(text);
        }

        public static readonly MsSpeech Instance = new MsSpeech();
    }
}
