using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace MeterDataAnalysis
{
    public class MeterDataAnalysis
    {
        /// <summary>
        /// Model names offered for selection. The first three are the same names used as prefixes
        /// in frame, start and end below.
        /// </summary>
        public string[] MeterModel = new string[] { "D2008F", "XK3190-D2+P", "2008 TF=2", "自定义", "顶松-指令应答" };
        /// <summary>
        /// Each entry is a model name, an underscore, then a value. An entry with nothing after the
        /// underscore leaves that setting empty for the model.
        /// </summary>
        public List<string> frame = new List<string>{
            "D2008F_12","XK3190-D2+P_9","2008 TF=2_8"
        };
        public List<string> start = new List<string>{
            "D2008F_2","XK3190-D2+P_61","2008 TF=2_"
        };
        public List<string> end = new List<string>{
            "D2008F_3","XK3190-D2+P_","2008 TF=2_61"
        };
        /// <summary>
        /// 字节数组转16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns> 
        public static string ByteToHexStr(byte[] bytes)
        {
            // A null array gives an empty string. Otherwise each byte becomes two uppercase hex
            // digits, so {0x0A, 0xFF} gives "0AFF".
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        private string StringToHexString(string s)
        {

            byte[] b = Encoding.UTF8.GetBytes(s);
            string result1 = string.Empty;

            for (int i = 0; i < b.Length; i++)
            {
                // Each UTF-8 byte is written in lowercase hex without padding and with a leading
                // comma, so "A\n" gives ",41,a".
                result1 += "," + Convert.ToString(b[i], 16);
            }

            return result1;

        }

        /// <summary>
        /// 日志
        /// </summary>
        /// <param name="content"></param>
        public void LogWrite(string content)
        {
            // The log folder must exist before the FileStream below opens a file inside it.
            if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "log"))
            {
                System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "log");
            }
            string c = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + content;//日志内容
 
            bool tempv = true;
            // This retries until the daily file can be opened. While another process holds the
            // file, the loop keeps spinning with no delay; a file that can't be opened for another
            // reason, such as denied access, ends the call without a log line.
            while (tempv)    //每天产生一个日志文件
            {
                try
                {

                    using (System.IO.FileStream fs = new System.IO.FileStream(AppDomain.CurrentDomain.BaseDirectory + "log\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt", System.IO.FileMode.Append))//创建文件 
                    {
                        tempv = false;
                    }
                }
                catch (System.IO.IOException)
                {

                }
                catch
                {
                    return;
                }
            }

            // The probe stream above is already closed, so the day's file is opened again here to
            // append the line.
            System.IO.StreamWriter sw = System.IO.File.AppendText(AppDomain.CurrentDomain.BaseDirectory + "log\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt");//写入文件
            sw.WriteLine(c);
            sw.Close();
        }

        /// <summary>
        /// 解析仪表数据
        /// </summary>
        /// <param name="redata">数据源</param>
        /// <param name="DataParam">数据结构配置</param>
        /// <returns></returns>
        public double dataprocessing(byte[] redata, string[] DataParam)
        {
            // Stays 0 when no complete frame is found, which is also what the method returns in
            // that case.
            double result = 0.0;
            //条件检查
            if (DataParam[0] == "" || DataParam[1] == "" || DataParam[1] == "0d" || DataParam[1] == "0D" ||
                DataParam[2] == "" || DataParam[2] == "0d" || DataParam[2] == "0D" || DataParam[3] == "" ||
                DataParam[4] == "" || DataParam[5] == "" || DataParam[6] == "" || DataParam[7] == "")
            {
                return -1;
            }
            // DataParam[0] is the frame length N, and any input shorter than one frame is
            // rejected.
            if (redata.Length < Convert.ToInt16(DataParam[0]))
            {
                return -1;
            }
            // Holds one candidate frame. j counts how many of its N slots have been filled.
            byte[] data = new byte[Convert.ToInt16(DataParam[0])];
            int j = 0;
            // A start byte (DataParam[1], parsed as a decimal number) restarts the frame. An end
            // byte (DataParam[2]) goes into the last slot. If that brings j to N the frame is
            // complete; otherwise the partial frame is discarded.
            for (int i = 0; i < redata.Length; i++)//循环查找开始字符
            {
                if (DataParam[1] != "" && redata[i] == Convert.ToByte(DataParam[1]))
                {
                    data[0] = redata[i];
                    j = 1;
                }
                else if (DataParam[2] != "" && redata[i] == Convert.ToByte(DataParam[2]))
                {
                    data[Convert.ToInt16(DataParam[0]) - 1] = redata[i];
                    j++;
                    if (j == Convert.ToInt16(DataParam[0]))
                    {
                        break;
                    }
                    data = new byte[Convert.ToInt16(DataParam[0])];
                    j = 0;
                }
                else if (j >= Convert.ToInt16(DataParam[0]) & j >= data.Length)
                {
                    data[data.Length - 1] = redata[i];
                    j = data.Length - 1;
                }
                else
                {
                    // Payload bytes are stored only after a start byte has been placed in slot 0.
                    if (data[0] == Convert.ToByte(DataParam[1]))
                    {
                        data[j] = redata[i];
                        j++;
                    }

                }
            }




            // With N = 12, start 2 and end 3, the byte 02, then ten bytes, then 03 leaves j at 12,
            // so the frame passes this check.
            if (data[0] == Convert.ToByte(DataParam[1]) && j >= data.Length - 1)//符合处理条件去解析
            {
                List<byte> vs = new List<byte>();
                bool possessive = true;
                for (int i = 0; i < data.Length; i++)
                {
                    // Only ASCII digits 0x30–0x39 are kept, and only inside the window that starts
                    // at offset DataParam[6] and is DataParam[7] bytes long.
                    if (i >= Convert.ToInt16(DataParam[6]) && data[i] > 0x2F && data[i] < 0x3a && i < Convert.ToInt16(DataParam[6]) + Convert.ToInt16(DataParam[7]))
                    {
                        vs.Add(data[i]);
                    }
                    // A minus sign anywhere in the frame, even outside the digit window, makes the
                    // result negative.
                    if (data[i] == 0x2D)//负号
                    {
                        possessive = false;
                    }
                }
                for (int i = 0; i < vs.Count; i++)
                {
                    // With "正序" the first digit is the most significant. Digits 0,1,2,3 give 123
                    // this way and 3210 otherwise.
                    if (DataParam[5] == "正序")
                    {
                        result += ((vs[i] - 0x30) * (Math.Pow(10, vs.Count - 1 - i)));
                    }
                    else
                    {
                        result += ((vs[i] - 0x30) * (Math.Pow(10, i)));
                    }
                }
                // DataParam[3] sets the number of decimal places, so 123 with 2 becomes 1.23.
                result = result / (Math.Pow(10, Convert.ToByte(DataParam[3])));
                if (possessive == false)
                {
                    result = 0 - result;
                }

                return result;
            }
            return result;
        }
    }
}
