/*
 * Drives an LED screen that can also speak, set its volume and switch a traffic light, by sending
 * short binary frames through a Transceiver. CheckConnector creates the Transceiver on first use
 * according to PortType, either as a TCP client or by forwarding through another port device.
 * Connect and DisplayLines call it, while TurnGreenLight, TurnRedLight, the SoundVolume setter and
 * Speak only send once a Transceiver exists. Every payload goes through FramePack, which adds a
 * six-byte header and a CRC16 trailer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading.Tasks;

namespace Alvimex.Devices
{

    public class KD8000Led : Led, ITrafficLight, ISpeech
    {
        public KD8000Led()
        {

        }

        public override ActionResult Connect()
        {
            // Success is set only when a Transceiver exists after CheckConnector; exceptions are
            // logged and the failure result is returned.
            ActionResult actionResult = new ActionResult("连接失败");
            try
            {
                CheckConnector();
                if (this.Transceiver != null)
                {
                    actionResult.Success = true;
                    actionResult.Message = "连接成功";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return actionResult;
        }

        public override ActionResult DisplayLines(IEnumerable<string> lines)
        {
            ActionResult result = new ActionResult("发送LED多行文字失败");

            // This runs outside the try, so any exception raised while creating the transceiver is
            // not caught here.
            CheckConnector();
            if (this.Transceiver != null)
            {
                try
                {
                    string[] strArray = lines.ToArray();
                    // Sends one frame per row, TotalLines in all. Extra input lines are dropped,
                    // and missing or empty ones are sent as a single space, so every row receives
                    // a frame.
                    for (int i = 0; i < this.TotalLines; i++)
                    {
                        string strLine = i < strArray.Length ? strArray[i] : " ";
                        string line = strLine;
                        if (string.IsNullOrEmpty(line))
                        {
                            line = " ";
                        }

                        // The default colour alternates green and red by row; LedTextDataPack may
                        // replace it with an escape colour taken from the text.
                        LEDColor color = i % 2 == 0 ? LEDColor.Green : LEDColor.Red;
                        byte[] data = this.LedTextDataPack(line, i, color);

                        byte[] ledFrame = FramePack(data, CMDType.LedText);

                        this.Transceiver.SendData(ledFrame);

                        // Success is set after each SendData, so it means at least one frame was
                        // handed to the transceiver.
                        result.Success = true;
                        result.Message = "多行文本已发送";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            else
            {
                LogHelper.Error("LED未连接或参数设置错误");
            }

            return result;
        }

        public void TurnGreenLight()
        {
            // Green is channel 0 with 255 in the time byte; TurnRedLight sends 0 instead. Nothing
            // is sent while no Transceiver exists.
            byte[] data = this.TrafficDataPack(0, 255);
            byte[] ledFrame = FramePack(data, CMDType.Traffic);
            this.Transceiver?.SendData(ledFrame);
        }

        public void TurnRedLight()
        {
            byte[] data = this.TrafficDataPack(0, 0);
            byte[] ledFrame = FramePack(data, CMDType.Traffic);
            this.Transceiver?.SendData(ledFrame);
        }

        public int SoundVolume
        {
            get
            {
                // Always reports 0; the setter does not store the value.
                return 0;
            }
            set
            {
                // The remainder brings the value into 0–100, so 150 becomes 49. That single byte
                // is framed with SetVolumn.
                byte tmpVol = (byte)(value % 101);
                byte[] volumn = new byte[] { tmpVol };
                byte[] ledFrame = FramePack(volumn, CMDType.SetVolumn);
                this.Transceiver?.SendData(ledFrame);
            }
        }

        /// <summary>
        /// Only stored; no frame in this class uses it.
        /// </summary>
        public int VoiceSpeed { get; set; }

        public void Speak(string text)
        {
            // Speak does not call CheckConnector, so it stays silent until Connect or DisplayLines
            // has created the Transceiver.
            if (this.Transceiver != null)
            {
                byte[] data = this.VoiceDataPack(text);
                byte[] playVoice = this.FramePack(data, CMDType.PlayVoice);
                this.Transceiver.SendData(playVoice);
            }
        }

        public void SpeakAsync(string text)
        {
            // Fire-and-forget: the caller never observes exceptions from Speak.
            Task.Run(() =>
            {
                this.Speak(text);
            });
        }

        /// <summary>
        /// 检查是否已连接
        /// </summary>
        private void CheckConnector()
        {
            // The transceiver is created once; later calls reuse the cached one even if the port
            // settings change.
            if (this.Transceiver == null)
            {
                this.CreateTransceiver();
            }
        }

        private void CreateTransceiver()
        {
            // NetPort selects a TCP client, and TransPort selects forwarding through the device
            // found from PortDevice. Any other PortType is only logged.
            TransceiverArgs transArgs = this.GenDefaultTransArgs();
            switch (this.PortType)
            {
                case PortType.NetPort: //网络
                    transArgs.TransceiverType = TransceiverType.TcpClient;
                    break;
                case PortType.TransPort : //转发
                    transArgs.TransceiverType = TransceiverType.Transfer;
                    transArgs.PortDevice = Device.FindTransPortDevice(this.PortDevice);
                    break;
                default: LogHelper.Error($"{this.DeviceName}接口类型错误");
                    break;
            }

            // A transceiver is requested only when the type is not Unknown; otherwise Transceiver
            // stays null and later sends are skipped.
            if (transArgs.TransceiverType != TransceiverType.Unknown)
            {
                this.Transceiver = Transceiver.GetTransceiver(transArgs);
            }
        }


        /// <summary>
        /// 组织Led数据
        /// </summary>
        /// <param name="text"></param>
        /// <param name="lineIndex"></param>
        /// <param name="textColor"></param>
        /// <returns></returns>
        private byte[] LedTextDataPack(string text, int lineIndex, LEDColor textColor)
        {
            List<byte> result = new List<byte>();
            // Null text yields an empty payload, which FramePack still frames with length 0.
            if (text != null)
            {
                var escapeColorInfo = GetEscapeColor(text);
                if (escapeColorInfo.escapeColor != null)
                {
                    text = escapeColorInfo.remainText;
                    textColor = escapeColorInfo.escapeColor.Value;
                }

                Color targetColor = textColor.ToRGBColor();
                byte[] data = new byte[19];
                // Text is always encoded as GBK, where ASCII characters take one byte and Chinese
                // characters take two.
                byte[] text_bytes = Encoding.GetEncoding("GBK").GetBytes(text);

                data[0] = (byte)(lineIndex);//行取值范围0~5,电子显示屏支持的行数与规格相关,行数可通过查询参数命令获得.-->取值范围:行取值范围 0~代表"行数-1"
                // The threshold is on encoded bytes. "ABC" (3 bytes) keeps values 0 and 1, while
                // five Chinese characters (10 bytes) switch to 21 and 3.
                if (text_bytes.Length <= 8) //文本字节长度,影响"字体大小"选项,
                {
                    data[1] = 0; //字体取值.0--12X12. 21-24X24,
                    data[2] = 1; //点阵文字取值. 0-- 马赛克. 1-- 标准. 2-- 宋体. 3-- 楷体. 4-- 仿宋
                }
                else
                {
                    data[1] = 21; //字体取值.0--12X12. 21-24X24, 
                    data[2] = 3; //点阵文字取值. 0-- 马赛克. 1-- 标准. 2-- 宋体. 3-- 楷体. 4-- 仿宋
                }
                data[3] = 0;//行方式  取值范围:0~1 0立即显示 颜色对应data[4]~data[6]
                data[4] = 255; //选取开启调用灯色 data[4]~data[6]
                data[5] = 0;//直接显示RGB 左起第一个灯
                data[6] = 0;//直接显示RGB 左起第一个灯
                data[7] = 3;//行间距:取值范围:0~8
                data[8] = 0; //同屏内 显示支持多段方式数,(3表示多段内容最多同时显示3种定义)
                data[9] = targetColor.R;
                data[10] = targetColor.G;
                data[11] = targetColor.B;
                data[12] = 0; //块延时(同屏内延时)
                data[13] = 0; //左起坐标
                data[14] = 0; //整行显示
                data[15] = 0; //水平对齐 左对齐
                data[16] = 0; //取值范围:0~2  行垂直对齐方式 0为垂直向上 1为垂直居中 2为垂直向下
                // Together with the 19-byte header, the text must keep the payload within 255
                // bytes, because both this field and FramePack's length field are single bytes.
                data[17] = (byte)text_bytes.Length; //文本长度
                data[18] = 0;


                result.AddRange(data);
                result.AddRange(text_bytes);
            }

            return result.ToArray();
        }

        /// <summary>
        /// 红绿灯
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private byte[] TrafficDataPack(byte channel = 0, byte time = 255)
        {
            // Six bytes: the channel, a fixed 1, three zeros, then the time byte.
            return new byte[] { channel, 1, 0x00, 0x00, 0x00, time };
        }

        private byte[] VoiceDataPack(string text)
        {
            List<byte> result = new List<byte>();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // A 0x01 byte comes before the GBK text; blank text yields an empty payload.
                byte[] t_GBK = Encoding.GetEncoding("GBK").GetBytes(text);
                result.Add(0x01);
                result.AddRange(t_GBK);
            }
            return result.ToArray();
        }

        private byte[] FramePack(byte[] data, CMDType cmdType)
        {
            List<byte> fram = new List<byte>();
            if (data != null)
            {
                fram.AddRange(new byte[6]);
                // SpecialVer chooses the second header byte: 100 when it is 0, otherwise 136.
                byte FrameHead = (byte)(SpecialVer == 0 ? 100 : 136);
                fram[0] = (byte)(0);
                fram[1] = FrameHead;
                fram[2] = (byte)(255);
                fram[3] = (byte)(255);
                fram[4] = (byte)cmdType;
                fram[5] = (byte)(data.Length);
                fram.AddRange(data);
                // The CRC covers the six header bytes and the payload and is appended low byte
                // first. Example: a 3-byte payload gives an 11-byte frame.
                UInt16 crc16 = Crc16(fram.ToArray());
                fram.Add((byte)(crc16 & 0xFF));
                fram.Add((byte)((crc16 & 0xFF00) >> 8));
            }
            return fram.ToArray();
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("未实现");
        }


        /// <summary>
        /// Reflected CRC-16 with polynomial 0xA001, initial value 0xFFFF and no final XOR, the
        /// CRC-16/MODBUS parameters. Each byte is XORed into the low bits and shifted out one bit
        /// at a time.
        /// </summary>
        private static UInt16 Crc16(byte[] crcData)
        {
            ushort CRC_SEED = 0xFFFF;
            ushort CRC_POLY_16 = 0xA001;

            UInt16 crc = CRC_SEED;
            for (int i = 0; i < crcData.Length; i++)
            {
                crc ^= crcData[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 1)
                    {
                        crc >>= 1;
                        crc ^= CRC_POLY_16;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }

            return crc;
        }
        /// <summary>
        /// The command byte that FramePack writes at frame offset 4.
        /// </summary>
        private enum CMDType
        {
            /// <summary>
            /// 设置音量
            /// </summary>
            SetVolumn = (byte)0x0D,


            /// <summary>
            /// 播放语音
            /// </summary>
            PlayVoice = (byte)0x30,

            /// <summary>
            /// LED 文本
            /// </summary>
            LedText = (byte)0x62,

            /// <summary>
            /// 多行数据(GBK)
            /// </summary>
            MultiLine = (byte)0x6F,

            /// <summary>
            /// 红绿灯
            /// </summary>
            Traffic = (byte)0x0F

        }
    }
}
