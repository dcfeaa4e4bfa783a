/*
 * Sends text to an LED display over UDP and treats a 5-byte reply with 0x6F, 0x6B at bytes 2 and 3
 * as success. Connect and Disconnect only return a message; every send goes straight to IP through
 * UdpHelper.Send with a 3000 timeout argument. DisplayLines chooses between sending each line on
 * its own, when any line carries a colour escape, and sending the whole screen in one colour. Both
 * paths build the same frame: a 4-byte header, a big-endian 4-byte length, then command, line
 * index, colour code, effect, animation, speed, text length and GBK text, with each line ending in
 * 0x0A.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Alvimex.Devices
{
    public class LQLed : Led
    {
        private const byte FRM_SOF1 = 0x21;
        private const byte FRM_SOF2 = 0x21;

        private readonly byte[] CMD_SINGLE_LINE = new byte[] { 0x55, 0xAA, };//单行显示内容指令
        private readonly byte[] CMD_ALL_LINES = new byte[] { 0x55, 0xAD };//整屏显示内容指令
        private readonly byte[] CMD_MODIFY_IP = new byte[] { 0x55, 0xCC };//修改IP地址和端口指令
        private readonly byte[] CMD_MODIFY_AREA = new byte[] { 0x55, 0xDD };//修改屏的大小指令

        /// <summary>
        /// Fixed UDP port used for every send; the inherited Port property is not consulted.
        /// </summary>
        private int _udpPort = 8453;

        public LQLed() : base()
        {
            
        }

        public override ActionResult Connect()
        {
            return new ActionResult("此接口未实现");
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("此接口未实现");
        }

        public override ActionResult DisplayLines(IEnumerable<string> textArr)
        {
            ActionResult actionResult = new ActionResult("发送失败");
            try
            {                
                // Null or empty input sends nothing and returns the initial failure result.
                if (textArr != null && textArr.Count() > 0)
                {
                    // Any line containing "/@" switches to per-line sending, where
                    // DisplaySingleLine strips that line's colour escape through GetEscapeColor.
                    if (textArr.FirstOrDefault(x => x?.Contains("/@") ?? false) != null)
                    {
                        int index = 0;
                        foreach (var item in textArr)
                        {
                            // Each line is its own UDP exchange, with its position as the line
                            // index. Only the last line's result is returned; earlier results are
                            // overwritten.
                            actionResult = DisplaySingleLine(index, item);
                            index++;
                        }
                    }
                    else //整屏统一颜色
                    {
                        actionResult = DisplayLinesWithSameColor(textArr, LEDColor.Red);
                    }
                }
            }
            catch (Exception ex)
            {
                actionResult.Message = ex.Message;
            }
            return actionResult;
        }

        /// <summary>
        /// Sends the whole screen in one frame and one colour.
        /// </summary>
        public ActionResult DisplayLinesWithSameColor(IEnumerable<string> textArr, LEDColor color)
        {
            ActionResult actionResult = new ActionResult("发送失败");
            try
            {
                string[] textArray = textArr?.ToArray() ?? new string[0]; ;
                float contentLength = 1.6f;
                List<byte> listData = new List<byte>();
                List<byte> listBuffer = new List<byte>();
                List<byte> listContent = new List<byte>();
                // Exactly TotalLines lines are sent: missing lines become empty and entries beyond
                // TotalLines are dropped. With TotalLines 4 and input "A", "B", the content is A,
                // 0x0A, B, 0x0A, 0x0A, 0x0A.
                for (int index = 0; index < TotalLines; index++)
                {
                    string text = (index < textArray.Length) ? textArray[index] : string.Empty;
                    listContent.AddRange(Encoding.GetEncoding("GBK").GetBytes(text));
                    listContent.Add(0x0A);                    
                }
                byte code = ColorNameToCode(color);
                listBuffer.AddRange(CMD_ALL_LINES);
                listBuffer.Add(0x00);    //内容序号
                listBuffer.Add(code);    //色彩值
                listBuffer.Add(0x00);    //特色效果
                listBuffer.Add(0x08);    //动画方式
                // 1.6 × 10 gives 16, written as a 4-byte int in the machine's byte order.
                listBuffer.AddRange(BitConverter.GetBytes((int)(contentLength * 10)));//速度
                // A 2-byte count of GBK bytes, including the 0x0A terminators; a Chinese character
                // takes 2 bytes. Counts above 32767 wrap negative in the cast.
                listBuffer.AddRange(BitConverter.GetBytes((short)listContent.Count));//文字的个数
                listBuffer.AddRange(listContent);//信息内容               
                var buffer = listBuffer.ToArray();
                listData.AddRange(new byte[] { FRM_SOF1, FRM_SOF2, 0x00, 0x00 });            //包头
                // Payload length in big-endian order whatever the machine: 300 gives 00 00 01 2C.
                listData.AddRange(IntToBytes(buffer.Length, false));        //数据包长度
                listData.AddRange(buffer);                                             //数据吧
                var data = listData.ToArray();
                var bytes = UdpHelper.Send(IP, _udpPort, data, 3000);
                // Any other reply, including none within the timeout, leaves the failure result.
                if (bytes != null && bytes.Length == 5 && bytes[2] == 0x6f && bytes[3] == 0x6b)
                {
                    actionResult.Success = true;
                    actionResult.Message = "发送成功";
                }
            }
            catch (Exception ex)
            {
                actionResult.Message = ex.Message;
                LogHelper.Error(ex.Message);
            }
            return actionResult;
        }

        /// <summary>
        /// Updates a single line, addressed by index from 0, in the colour given by an escape
        /// inside the text.
        /// </summary>
        public ActionResult DisplaySingleLine(int index, string text)
        {
            ActionResult actionResult = new ActionResult("发送失败");
            try
            {
                var colorSet = GetEscapeColor(text);
                // Without an escape the colour code stays 0, which is not one of the codes
                // ColorNameToCode produces.
                byte code = 0;
                if(colorSet.escapeColor != null)
                {
                    text = colorSet.remainText;
                    code = ColorNameToCode(colorSet.escapeColor.Value);
                }
                float contentLength = 1.6f;
                List<byte> listData = new List<byte>();
                List<byte> listBuffer = new List<byte>();
                List<byte> listContent = new List<byte>();
                listContent.AddRange(Encoding.GetEncoding("GBK").GetBytes(text));
                listContent.Add(0x0A);

                listBuffer.AddRange(CMD_SINGLE_LINE);
                // Only the low 8 bits of index are sent, so 256 wraps to 0.
                listBuffer.Add((byte)(index));    //内容序号
                listBuffer.Add(code);    //色彩值
                listBuffer.Add(0x00);    //特色效果
                listBuffer.Add(0x08);    //动画方式
                listBuffer.AddRange(BitConverter.GetBytes((int)(contentLength * 10)));//速度
                listBuffer.AddRange(BitConverter.GetBytes((short)listContent.Count));//文字的个数
                listBuffer.AddRange(listContent);//信息内容               
                var buffer = listBuffer.ToArray();
                listData.AddRange(new byte[] { FRM_SOF1, FRM_SOF2, 0x00, 0x00 });            //包头
                listData.AddRange(IntToBytes(buffer.Length, false));        //数据包长度
                listData.AddRange(buffer);                                             //数据吧
                var data = listData.ToArray();
                var bytes = UdpHelper.Send(IP, _udpPort, data, 3000);
                if(bytes != null && bytes.Length ==5 && bytes[2] == 0x6f && bytes[3] == 0x6b)
                {
                    actionResult.Success = true;
                    actionResult.Message = "发送成功";
                }
            }
            catch (Exception ex)
            {
                actionResult.Message = ex.Message;
                LogHelper.Error(ex.Message);
            }
            return actionResult;
        }

        /// <summary>
        /// Red, Green and Yellow map to 1, 2 and 3; any other colour falls back to 1, the red code.
        /// </summary>
        private byte ColorNameToCode(LEDColor color)
        {
            byte code = 0x01;
            switch (color)
            {
                case LEDColor.Red:
                    code = 0x01;
                    break;
                case LEDColor.Green:
                    code = 0x02;
                    break;
                case LEDColor.Yellow:
                    code = 0x03;
                    break;
            }
            return code;
        }

        /// <summary>
        /// int32转换为byte[]数组
        /// </summary>
        /// <param name="num">需要转换的数</param>
        /// <param name="isLittleEndian">是否以小头结尾显示</param>
        /// <returns></returns>
        public static byte[] IntToBytes(int num, bool isLittleEndian)
        {
            // BitConverter gives machine order, and the array is reversed only when that differs
            // from the requested order. For 1 with isLittleEndian false: 00 00 00 01.
            byte[] lens = BitConverter.GetBytes(num);
            if (BitConverter.IsLittleEndian != isLittleEndian)
            {
                Array.Reverse(lens);
            }
            return lens;
        }
    }
}
