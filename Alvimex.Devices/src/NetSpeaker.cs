/*
 * Plays text on a network speaker by sending a GBK-encoded text command over UDP to IP and Port.
 * Connect and Disconnect only report success, since each Speak call sends on its own. The instance
 * Speak uses the configured CallNumber and VoiceSpeed and does nothing when IP is blank.
 * SpeakAsync runs it on the thread pool without waiting for it to finish.
 */
namespace Alvimex.Devices
{
    using System;
    using System.Text;
    using System.Threading.Tasks;


    public class NetSpeaker: DataPort,ISpeech
    {
        public int SoundVolume { get; set; } = 10;
        public int VoiceSpeed { get; set; } = 4;
        public NetSpeaker(){}
        public string CallNumber { get; set; }


        public override ActionResult Connect()
        {
            return new ActionResult("连接成功", true);
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("断开成功", true);
        }

        public void Speak(string text)
        {
            if(!string.IsNullOrWhiteSpace(IP))
            {
                Speak(IP, Port, CallNumber, text, SoundVolume, VoiceSpeed);
            }
        }

        public void SpeakAsync(string text)
        {
            Task.Run(() => { this.Speak(text); });
        }

        /// <summary>
        /// Builds the command from callNumber, then the speed inside square brackets, then the
        /// message. For callNumber 1, speed 4 and "Hi", the command ends in "1;[s4]Hi;". Send
        /// failures are logged, not thrown.
        /// </summary>
        public static void Speak(string ip, int port, string callNumber, string msg, int volume = 10, int speed = 4)
        {
            if (!string.IsNullOrWhiteSpace(ip))
            {
                string filter = string.Format(
                    "TEXT_PLAY;SAPP,1234;{0};[s{1}]{2};",
                    callNumber,
                    speed,
                    msg);
                byte[] data = System.Text.Encoding.GetEncoding("GBK").GetBytes(filter);
                try
                {
                    UdpHelper.Send(ip, port, data, 3000);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ip + "音柱播放出错," + ex.Message);
                }
            }
        }
    }
}
