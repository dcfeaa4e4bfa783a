/*
 * Drives an LED screen with voice output. It packs text and speech into binary programs, wraps
 * them in a request frame and sends each frame over TCP to IP and RemotePort, waiting up to 3000
 * ms for a reply. DisplayLines builds a LedProgram that holds one ProgramBlock with one AreaBlock
 * per screen row; each level writes its own header and renumbers its children. Speak builds a
 * single voice area with VoiceTextPack and wraps it with AddAreaInfoToProgram in the same
 * block-header shape. It then frames it with a different command. No connection is held between
 * sends, so Connect and Disconnect only return a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Alvimex.Devices
{
    /// <summary>
    /// 海康LED
    /// </summary>
    public class HikLed : Led, ISpeech
    {
        /// <summary>
        /// 遥控器端口号,固定为10000
        /// </summary>
        public int RemotePort { get; set; } = 10000;

        public HikLed()
        {
            // Screen rows and speech are both encoded with this encoding, so the lengths written
            // into the area and voice headers are GBK byte counts. GetEncoding throws if the GBK
            // code page is not available to the runtime.
            this.Encoding = Encoding.GetEncoding("GBK");
        }

        /// <summary>
        /// Builds an ActionResult from a message alone; each send opens its own TCP exchange, so
        /// there is no connection state to set up.
        /// </summary>
        public override ActionResult Connect()
        {
            return new ActionResult("暂不需要此方法");
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("暂不需要此方法");
        }

        public override ActionResult DisplayLines(IEnumerable<string> lines)
        {
            // Success becomes true only when the device replies with at least one byte. Every
            // other path returns this result with its initial message or with the exception
            // message.
            ActionResult result = new ActionResult("发送LED节目失败");
            try
            {
                LedProgram program = new LedProgram();
                // This ProgramId is overwritten by LedProgram.GetBytes, which numbers blocks from
                // 1.
                ProgramBlock block = new ProgramBlock { ProgramId = 1 };
                program.ProgramBlocks.Add(block);

                /*分行*/
                string[] texts = lines.ToArray();

                // Integer division splits the height evenly. Example: Height 64 with TotalLines 4
                // gives 16-pixel rows at tops 0, 16, 32 and 48, and any leftover pixels at the
                // bottom stay unused. A TotalLines of 0 throws DivideByZeroException, which the
                // catch below handles.
                ushort lineHeight = (ushort)(this.Height / this.TotalLines);
                // Exactly TotalLines areas are built: extra input lines are dropped and missing
                // ones become a single space, so each row gets an area.
                for (int i = 0; i < this.TotalLines; i++)
                {
                    string line = i < texts.Length ? texts[i] : " ";
                    if (string.IsNullOrEmpty(line))
                    {
                        // Null or empty entries also become a space, which keeps every area's Text
                        // non-null for AreaBlock.GetBytes.
                        line = " ";
                    }

                    // Default colours alternate by row, green on even rows and red on odd ones. An
                    // escape colour recognised by GetEscapeColor replaces the default, and only
                    // its remaining text is displayed.
                    LEDColor color = i % 2 == 0 ? LEDColor.Green : LEDColor.Red;
                    var escapeColorInfo = GetEscapeColor(line);
                    if (escapeColorInfo.escapeColor != null)
                    {
                        line = escapeColorInfo.remainText;
                        color = escapeColorInfo.escapeColor.Value;
                    }

                    // The rectangle spans the full width. Example: Width 128, row 1 and lineHeight
                    // 16 give Left 0 and Top 16, which AreaBlock writes as Right 127 and Bottom
                    // 31.
                    LedRectangle screenInfo = new LedRectangle((ushort)0, (ushort)(i * lineHeight), (ushort)this.Width, lineHeight);

                    // AreaId 1 is renumbered 1..n by ProgramBlock.GetBytes. Speed and PageDuration
                    // are each sent as a single byte.
                    AreaBlock areaBlock = new AreaBlock(this.Encoding)
                    {
                        AreaId = 1,
                        Actions = HIKELEDACTION.HOLD,
                        Coordinate = screenInfo,
                        DataType = HIKLEDAREATYPE.AREA_TXT,
                        FontColor = this.LEDColorToHikColor(color),
                        FontSize = HIKLEDFONTSIZE.Font_16,
                        PageDuration = 5,
                        Text = line,
                        Speed = 10,
                    };

                    block.AreaBlocks.Add(areaBlock);
                }

                // Serialised as one block-count byte, then the block's 24-byte header, then for
                // each area a 26-byte header followed by its text bytes.
                byte[] interActiveProgramData = program.GetBytes();
                // Screen programs use HIK_CMD_GEN_MESSAGE, while Speak frames its voice program
                // with HIK_CMD_INT_MESSAGE.
                byte[] reqFrame = ReqFramePack(interActiveProgramData, HIKCommand.HIK_CMD_GEN_MESSAGE);

                //发送数据到LED,等待回复
                byte[] recvData = TcpHelper.Send(reqFrame, this.IP, this.RemotePort, 3000);
                // Any non-empty reply counts as success; its content is not parsed, and a null
                // reply leaves the failure result.
                if (recvData?.Length > 0) //泛播节目成功
                {
                    result.Success = true;
                    result.Message = "LED节目发送成功";
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes the result message so callers see the cause, and it
                // is also logged.
                result.Message = ex.Message;
                LogHelper.Error("海康LED发送多行文本出错:" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// SoundVolume and VoiceSpeed are only stored; no packing method in this class reads them.
        /// </summary>
        public int SoundVolume { get; set; }

        public int VoiceSpeed { get; set; }


        /// <summary>
        /// Blank or whitespace text sends nothing. Otherwise the text becomes one voice area inside
        /// program 1, item 1, with one area, and is framed and sent synchronously. The reply is
        /// ignored, and since there is no try/catch, any exception reaches the caller.
        /// </summary>
        public void Speak(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // Because program starts as null, AddAreaInfoToProgram allocates a fresh buffer with
            // its 25-byte header instead of appending.
            byte[] program = null;
            // Encoding here is the instance property, the GBK encoding set in the constructor.
            byte[] unicode_text = Encoding.GetBytes(text);
            byte[] voiceArea = VoiceTextPack(unicode_text);
            byte[] interActiveProgramData = AddAreaInfoToProgram(01, 01, 01, ref program, voiceArea);


            //启动播报
            byte[] reqFrame = ReqFramePack(interActiveProgramData, HIKCommand.HIK_CMD_INT_MESSAGE);

            //发送数据到LED,等待回复
            byte[] recvData = TcpHelper.Send(reqFrame, IP, RemotePort, 3000);
        }

        public void SpeakAsync(string text)
        {
            // Fire-and-forget: the task is neither returned nor awaited, so the caller never
            // observes exceptions from Speak.
            Task.Run(() =>
            {
                var textArg = text;
                this.Speak(textArg);
            });
        }

        #region 私有方法
        /// <summary>
        /// HIK语音协议包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="delaytime"></param>
        /// <param name="playtimes"></param>
        /// <returns></returns>
        private byte[] VoiceTextPack(byte[] data, int delaytime = 0, byte playtimes = 1)
        {
            // The layout mirrors an AreaBlock: a 26-byte header, then the text. Example: 10 text
            // bytes give a 36-byte array with 36 in bytes 1–4 and 10 in bytes 22–25, both
            // little-endian.
            byte[] playtext = new byte[data.Length + 26];
            Array.Clear(playtext, 0, playtext.Length);

            int index = 0;
            // Byte 0 is where AreaBlock.GetBytes writes its area ID.
            playtext[index++] = (byte)0;
            playtext[index++] = (byte)playtext.Length;
            playtext[index++] = (byte)(playtext.Length >> 8);
            playtext[index++] = (byte)(playtext.Length >> 16);
            playtext[index++] = (byte)(playtext.Length >> 24);
            // 45 is 0x2D, the same value as HIKLEDAREATYPE.AREA_VOICE, placed at offset 5 where
            // AreaBlock.GetBytes writes DataType.
            playtext[index++] = 45;//sizeof(A_V_Single_TextPlay_Info);语音区域信息结构体,作为区域数据,最后还需要加上语音文本
            // Offsets 6 to 16 stay zero; an AreaBlock keeps its coordinates, colour and two zero
            // bytes at these offsets.
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            playtext[index++] = 0;
            // Delay and play count fill offsets 17 to 21, the offsets where an AreaBlock keeps its
            // action, speed, page duration and font size.
            playtext[index++] = (byte)delaytime;
            playtext[index++] = (byte)(delaytime >> 8);
            playtext[index++] = (byte)(delaytime >> 16);
            playtext[index++] = (byte)(delaytime >> 24);
            playtext[index++] = playtimes;
            // The text byte count goes at offsets 22–25, the same place AreaBlock.GetBytes writes
            // it.
            playtext[index++] = (byte)data.Length;
            playtext[index++] = (byte)(data.Length >> 8);
            playtext[index++] = (byte)(data.Length >> 16);
            playtext[index++] = (byte)(data.Length >> 24);

            Array.Copy(data, 0, playtext, index, data.Length);

            return playtext;
        }

        //add area_data in interactive program,verify crc,return interactive program data with characteristic value
        private byte[] AddAreaInfoToProgram(byte programnum, byte programitem, byte programarea_num, ref byte[] program, byte[] areadata)
        {
            // programlen is the offset where areadata is copied: 25 for a new buffer, or the old
            // length when appending.
            int programlen = 0;
            if (program == null)
            {
                // A new buffer has one leading byte plus a 24-byte block header, the same shape
                // LedProgram.GetBytes produces around a single ProgramBlock. Example: a 36-byte
                // voice area gives 61 bytes, with 60 stored in bytes 2–5.
                program = new byte[areadata.Length + 24 + 1];
                Array.Clear(program, 0, program.Length);
                programlen = 25;//programnum, program itme, len = 6  6*4 + 1 = 25
            }
            else
            {
                // When appending, the buffer grows by the area's length and the old bytes are
                // kept. The ref parameter hands the grown array back, and the header below is
                // rewritten with the new length.
                byte[] tempbyte = new byte[program.Length + areadata.Length];
                programlen = program.Length;
                Array.Copy(program, tempbyte, program.Length);

                program = new byte[tempbyte.Length];
                Array.Copy(tempbyte, program, program.Length);
            }

            int index = 0;
            // programnum takes the position LedProgram uses for the block count, and programitem
            // the position of the block ID.
            program[index++] = programnum;
            program[index++] = programitem;
            // The stored length leaves out the leading byte, matching ProgramBlock's total, which
            // covers its own header and its areas.
            program[index++] = (byte)(program.Length - 1);
            program[index++] = (byte)((program.Length - 1) >> 8);
            program[index++] = (byte)((program.Length - 1) >> 16);
            program[index++] = (byte)((program.Length - 1) >> 24);
            //
            program[index++] = programarea_num;
            // This only advances the index; the remaining 18 header bytes stay zero from
            // allocation.
            index += 18;    //play change clear_screen, all 18 bytes


            Array.Copy(areadata, 0, program, programlen, areadata.Length);

            return program;
        }



        /// <summary>
        /// Maps the shared colour enum to the device's colour codes; any colour missing from the
        /// table falls back to RED. The table is rebuilt on every call.
        /// </summary>
        private HIKLEDCOLOR LEDColorToHikColor(LEDColor sysColor)
        {
            HIKLEDCOLOR hikLedColor = HIKLEDCOLOR.RED;

            var colorMapping = new Dictionary<LEDColor, HIKLEDCOLOR>()
            {
                { LEDColor.Red, HIKLEDCOLOR.RED },
                { LEDColor.Green, HIKLEDCOLOR.GREEN },
                { LEDColor.Yellow, HIKLEDCOLOR.YELLOW },
                { LEDColor.Blue, HIKLEDCOLOR.BLUE },
                { LEDColor.Purple, HIKLEDCOLOR.Purple },
                { LEDColor.Cyan, HIKLEDCOLOR.Cyan },
                { LEDColor.White, HIKLEDCOLOR.White },
            };

            if (!colorMapping.TryGetValue(sysColor, out hikLedColor))
            {
                hikLedColor = HIKLEDCOLOR.RED;
            }


            return hikLedColor;
        }

        /// <summary>
        /// 请求帧数据结构打包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] ReqFramePack(byte[] data, HIKCommand cmd)
        {
            // Frame layout is a 20-byte header, the data, then a 4-byte trailer. Example: 61 data
            // bytes give an 85-byte frame with 61 stored little-endian at offsets 10–13 and again
            // at 16–19.
            List<byte> framedata = new List<byte>();
            framedata.AddRange(new byte[20]);

            // The trailer is two zero bytes followed by 0x0D 0x0A.
            byte[] crc32 = new byte[] { 0, 0, 0x0d, 0x0a };//暂不验证校验码
            int len = data.Length;
            // The serial number is always 0 here, so offsets 8–9 are zero in every frame.
            int serialnumber = 0;

            // 0x55 0xAA open the frame; offset 4 is fixed at 1 and offset 7 carries the command
            // byte.
            framedata[0] = (byte)0x55;
            framedata[1] = (byte)0xaa;
            framedata[2] = (byte)0x00;
            framedata[3] = (byte)0x00;
            framedata[4] = (byte)0x01;
            framedata[5] = (byte)0;
            framedata[6] = (byte)0;
            framedata[7] = (byte)cmd;
            framedata[8] = (byte)serialnumber;
            framedata[9] = (byte)(serialnumber >> 8);
            framedata[10] = (byte)len;
            framedata[11] = (byte)(len >> 8);
            framedata[12] = (byte)(len >> 16);
            framedata[13] = (byte)(len >> 24);
            framedata[14] = (byte)0;
            framedata[15] = (byte)0;
            framedata[16] = (byte)len;
            framedata[17] = (byte)(len >> 8);
            framedata[18] = (byte)(len >> 16);
            framedata[19] = (byte)(len >> 24);

            /*添加数据内容*/
            framedata.AddRange(data);
            framedata.AddRange(crc32);


            return framedata.ToArray();
        }

        #endregion


        #region 内部类
        /// <summary>
        /// Holds screen size, colour, signal polarity, serial and network settings as plain
        /// properties.
        /// </summary>
        private class HikLedInfo
        {
            public int LedWidth { get; set; }
            public int LedHeight { get; set; }
            public int Color { get; set; }

            /// <summary>
            /// 输出使能极性定义,0--高电平有效;1--低电平有效;
            /// </summary>
            public int OEPolarity { get; set; }

            /// <summary>
            /// 数据极性信号定义.0--高电平表示亮;1--低电平表示亮;
            /// </summary>
            public int DataPolarity { get; set; }

            public int BaudRate { get; set; }
            public int RS485ID { get; set; }

            /// <summary>
            /// 扫描方式.
            /// </summary>
            public int ScanMode { get; set; }

            /// <summary>
            /// 行顺序.0--0,1上下;1--0下,1上;
            /// </summary>
            public int LineSequence { get; set; }

            /// <summary>
            /// 交替.0--不交替;1--交替;
            /// </summary>
            public int Alternating { get; set; }

            /// <summary>
            /// 占空比,比值:10--90;9--80;8--70;7--60;....
            /// </summary>
            public int DutyRatio { get; set; }

            public string IPAddress { get; set; } = null;
            public string Gateway { get; set; } = null;

            public string Mask { get; set; } = null;
            public string MAC { get; set; } = null;
            public string Version { get; set; } = null;
        }


        /// <summary>
        /// 节目
        /// </summary>
        private class LedProgram
        {
            /// <summary>
            /// Blocks are serialised in list order.
            /// </summary>
            public List<ProgramBlock> ProgramBlocks { get; private set; } = new List<ProgramBlock>();

            public byte[] GetBytes()
            {
                List<byte> blockBytesData = new List<byte>();
                // The leading byte is the block count, stored in a single byte.
                blockBytesData.Add((byte)this.ProgramBlocks.Count);

                int blockID = 1;
                foreach (var block in this.ProgramBlocks)
                {
                    // IDs are reassigned 1, 2, 3… in list order on every call, replacing any
                    // ProgramId set earlier.
                    block.ProgramId = blockID;
                    blockBytesData.AddRange(block.GetBytes());
                    blockID++;
                }

                return blockBytesData.ToArray();
            }
        }

        /// <summary>
        /// 节目块,一块同一时间只能显示一块
        /// </summary>
        private class ProgramBlock
        {
            public List<AreaBlock> AreaBlocks { get; private set; } = new List<AreaBlock>();

            /// <summary>
            /// 节目块ID
            /// </summary>
            public int ProgramId { get; set; }



            public byte[] GetBytes()
            {
                // Writes a 24-byte header, appends every area, then fills in the length once the
                // size is known. Offset 0 holds the block ID, offsets 1–4 the total length
                // including the header, offset 5 the area count, and the rest stays zero.
                List<byte> totalData = new List<byte>();
                int areaCount = this.AreaBlocks.Count;
                totalData.AddRange(new byte[24]);
                totalData[0] = (byte)this.ProgramId;
                totalData[5] = (byte)areaCount;

                int areaID = 1;
                foreach (var area in this.AreaBlocks)
                {
                    // Areas are renumbered from 1 in list order, overriding the AreaId set by the
                    // caller.
                    area.AreaId = areaID;
                    totalData.AddRange(area.GetBytes());
                    areaID++;
                }

                // Example: four rows holding only a space are 27 bytes each in GBK, so totalLen =
                // 24 + 4 × 27 = 132.
                int totalLen = totalData.Count;
                totalData[1] = (byte)totalLen;
                totalData[2] = (byte)(totalLen >> 8);
                totalData[3] = (byte)(totalLen >> 16);
                totalData[4] = (byte)(totalLen >> 24);


                return totalData.ToArray();
            }
        }

        /// <summary>
        /// 节目分区
        /// </summary>
        private class AreaBlock
        {
            public HIKLEDAREATYPE DataType { get; set; }

            public LedRectangle Coordinate { get; set; }

            public HIKLEDCOLOR FontColor { get; set; }

            public HIKELEDACTION Actions { get; set; }
            public HIKLEDFONTSIZE FontSize { get; set; }

            public int Speed { get; set; } = 10;
            public int PageDuration { get; set; } = 5;
            /// <summary>
            /// Counts characters, not encoded bytes; GetBytes writes the encoded byte count
            /// instead.
            /// </summary>
            public int TextLength => this.Text?.Length ?? 0;
            public string Text { get; set; }

            /// <summary>
            /// Unicode applies only when the constructor receives null.
            /// </summary>
            public Encoding Encoding { get; set; } = Encoding.Unicode;

            /// <summary>
            /// 区域ID
            /// </summary>
            public int AreaId { get; set; } = 1;

            public AreaBlock(Encoding encoding)
            {
                if (encoding != null)
                {
                    this.Encoding = encoding;
                }
            }

            /// <summary>
            /// Builds a 26-byte header followed by the encoded text, with multi-byte values
            /// little-endian. Text must not be null, because Encoding.GetBytes throws on a null
            /// string.
            /// </summary>
            public byte[] GetBytes()
            {
                List<byte> data = new List<byte>();
                data.AddRange(new byte[26]);

                byte[] textData = Encoding.GetBytes(this.Text);
                int textLen = textData.Length;
                // Example: "AB" in GBK is 2 bytes, so textLen = 2 and allLen = 28.
                int allLen = textData.Length + 26;


                data[0] = (byte)this.AreaId;
                data[1] = (byte)allLen;
                data[2] = (byte)(allLen >> 8);
                data[3] = (byte)(allLen >> 16);
                data[4] = (byte)(allLen >> 24);
                data[5] = (byte)this.DataType;

                // The corners are inclusive pixel positions taken from LedRectangle.Right and
                // Bottom.
                data[6] = (byte)this.Coordinate.Left;//position left lsb
                data[7] = (byte)(this.Coordinate.Left >> 8);//position left msb
                data[8] = (byte)this.Coordinate.Top;//position top lsb
                data[9] = (byte)(this.Coordinate.Top >> 8);//position top msb
                data[10] = (byte)this.Coordinate.Right;//position right lsb
                data[11] = (byte)(this.Coordinate.Right >> 8);//position right msb
                data[12] = (byte)this.Coordinate.Bottom;//position bottom lsb
                data[13] = (byte)(this.Coordinate.Bottom >> 8);//position bottom msb


                // Enum values, Speed and PageDuration are each cut to one byte, so they must stay
                // within 0–255. Offsets 15, 16 and 18 stay zero.
                data[14] = (byte)this.FontColor;
                data[15] = (byte)0;
                data[16] = (byte)0;
                data[17] = (byte)this.Actions;
                data[18] = (byte)0;
                data[19] = (byte)this.Speed;
                data[20] = (byte)this.PageDuration;
                data[21] = (byte)this.FontSize;


                data[22] = (byte)textLen;
                data[23] = (byte)(textLen >> 8);
                data[24] = (byte)(textLen >> 16);
                data[25] = (byte)(textLen >> 24);


                /*添加数据内容*/
                data.AddRange(textData);


                return data.ToArray();
            }
        }

        /// <summary>
        /// HIK固件定义的命令
        /// </summary>
        private enum HIKCommand
        {
            /// <summary>
            /// Written as one byte at frame offset 7 by ReqFramePack. DisplayLines uses
            /// HIK_CMD_GEN_MESSAGE and Speak uses HIK_CMD_INT_MESSAGE.
            /// </summary>
            HIK_CMD_CHECK_DEVICE = 0xa0,
            HIK_CMD_CHECK_DEVICE1 = 0xa1,

            HIK_TEST_MODE = 0xc0,
            HIK_CMD_CONFIG = 0xC1,
            HIK_CMD_SETTING = 0xc2,
            HIK_CMD_SACNLINE = 0xc3,
            HIK_CMD_TIME = 0xc5,
            HIK_CMD_TIME_ONOFF_DISPLAY = 0xc7,
            HIK_CMD_REALAY_CONTROL = 0xc8,
            HIK_CMD_LIGHT_SETTING = 0xc9,
            HIK_CMD_NET_SETTING = 0xca,
            HIK_CMD_COM_SETTING = 0xcb,
            HIK_CMD_FONTFILE_16CH_UPDATE = 0xd0,
            HIK_CMD_FONTFILE_16EN_UPDATE = 0xd1,
            HIK_CMD_FONTFILE_32CH_UPDATE = 0xd2,
            HIK_CMD_FONTFILE_32EN_UPDATE = 0xd3,
            HIK_CMD_FONTFILE_24EN_UPDATE = 0xd6,
            HIK_CMD_FONTFILE_24CH_UPDATE = 0xd7,
            HIK_CMD_GEN_MESSAGE = 0xda,
            HIK_CMD_INT_MESSAGE = 0xdb,
            HIK_CMD_STOP_INT_MESSAGE = 0xdc,
            HIK_CMD_DELETE_ALL_MSG = 0xdD,
            HIK_CMD_FIRMWARE_UPDATE = 0xd5,
            HIK_CMD_CHECK_COUNTDOWN = 0xf1,
            HIK_CMD_DELETE_ALL_PROGRAM = 0xf2,
            HIK_CMD_CLIENT_SCENE_CONFIG = 0xf3,
            HIK_CMD_CLIENT_SCENE_READ = 0xf4,
            HIK_CMD_SACN_FREQ_SETTING = 0xf5,
            HIK_CMD_VOICE_CONTRL_SETTING = 0xf6,
            HIK_CMD_DEFAULT_MSG_SETTING = 0xf7,
        }

        /// <summary>
        /// HIKSDK定义的动画效果
        /// </summary>
        public enum HIKELEDACTION
        {
            /// <summary>
            /// Written as one byte at area offset 17; DisplayLines uses HOLD.
            /// </summary>
            HOLD = 0x01,/* 静止显示*/
            MOVE_LEFT = 0x1c,/* 向左移动*/
            MOVE_RIGHT = 0x1d, /*向右移动*/
            MOVE_UP = 0x1a, /*向上移动*/
            MOVE_DOWN = 0x1b, /*向下移动*/
            MOVE_CUP = 0x1e, /*向上拉幕*/
            MOVE_CDOWN = 0x1f, /*向下拉幕*/
            MOVE_CLEFT = 0x20, /*向左拉幕*/
            MOVE_CRIGHT = 0x21, /*向右拉幕*/
            MOVE_FLASH = 0x29, /*闪烁*/
        }

        /// <summary>
        /// HIKSDK定义的区域类型
        /// </summary>
        public enum HIKLEDAREATYPE
        {
            /// <summary>
            /// Written at area offset 5; DisplayLines uses AREA_TXT, and VoiceTextPack writes
            /// AREA_VOICE's value directly.
            /// </summary>
            AREA_BMP = 0x01,/*图片区域*/
            AREA_TXT = 0x0e,/*文本区域*/
            AREA_TIM = 0x21,/*时间区域*/
            AREA_VOICE = 0x2D,/*使能语音播报 新板卡和V3.C.0及以上版本支持*/
        }

        /// <summary>
        /// HIKSDK定义的颜色:某些颜色组合可从LED屏显示出来
        /// </summary>
        public enum HIKLEDCOLOR
        {
            /// <summary>
            /// Written as one byte at area offset 14; in this class these values come only from
            /// LEDColorToHikColor.
            /// </summary>
            RED = 0x01,
            GREEN = 0x02,
            YELLOW = 0x04,
            BLUE = 0x08,
            Purple = 0x20,
            Cyan = 0x10,
            White = 0x40,
        }

        /// <summary>
        /// Written as one byte at area offset 21; DisplayLines always uses Font_16.
        /// </summary>
        public enum HIKLEDFONTSIZE
        {
            /// <summary>
            /// 16X16
            /// </summary>
            Font_16 = 16,

            /// <summary>
            /// 16X16B
            /// </summary>
            Font_16B = 17,
            Font_32 = 32,
        }
        #endregion
    }
}
