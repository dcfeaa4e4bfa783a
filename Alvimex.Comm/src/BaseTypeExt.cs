/*
 * Extension methods that turn strings and boxed objects into numbers, booleans, dates, byte arrays
 * and property dictionaries without throwing on bad input. The string parsers rely on TryParse, so
 * text that cannot be parsed yields the type's default value (0 or false). The object converters
 * first try System.Convert, and when Convert throws they parse the object's ToString text instead.
 * Other helpers test whether text is numeric, pull out substrings enclosed by a pair of delimiter
 * characters, or decode hexadecimal text: HexToBytes calls HexToByte once for each byte. None of
 * these methods hold state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

namespace Alvimex.Comm
{
    /// <summary>
    /// 基础类型转换和特件提取扩展
    /// </summary>
    public static class BaseTypeExt
    {
        /// <summary>
        /// Any nonzero value counts as true, negative values included.
        /// </summary>
        public static bool ToBoolean(this int num)
        {
            return num != 0;
        }

        /// <summary>
        /// 整型字符串转int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt32(this string str)
        {
            // TryParse leaves num at 0 when the text is null, empty, out of int range or not an
            // integer in the current culture, so a failed parse and a real "0" look the same.
            int.TryParse(str, out var num);
            return num;
        }

        /// <summary>
        /// 转无符号整型
        /// </summary>
        public static uint ToUInt32(this string str)
        {
            // Negative text such as "-1" does not parse as uint and gives 0.
            uint.TryParse(str, out var num);
            return num;
        }

        /// <summary>
        /// 字符串转整型 范围
        /// </summary>
        /// <param name="str"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int ToInt32(this string str, int? min = null, int? max = null)
        {
            int num;
            // Parsing happens before clamping, so text that fails becomes 0 and is then raised to
            // min if 0 is below it; for example "abc" with min 5 returns 5, and "120" with max 100
            // returns 100.
            int.TryParse(str, out num);
            if (min != null && num < min)
                num = (int)min;
            if (max != null && num > max)
                num = (int)max;
            return num;
        }



        /// <summary>
        /// 整型字符串转long
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static long ToInt64(this string str)
        {
            long.TryParse(str, out var num);
            return num;
        }

        /// <summary>
        /// 浮点数字符串转float
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static float ToSingle(this string str)
        {
            float.TryParse(str, out var num);
            return num;
        }

        /// <summary>
        /// 精确数字符串转decimal
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this string str)
        {
            decimal.TryParse(str, out var num);
            return num;
        }

        /// <summary>
        /// 转化为为布尔值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool ToBoolean(this string str)
        {
            // Only "true" or "false" text parses, in any letter case; text such as "1" or "yes"
            // gives false.
            bool.TryParse(str, out var ret);
            return ret;
        }

        /// <summary>
        /// 是否为整型字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsInt(this string str)
        {
            // Unlike ToInt32, this tells "0" apart from text that cannot be parsed.
            return int.TryParse(str, out _);
        }

        /// <summary>
        /// 字符串是否是浮点数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsFloat(this string str)
        {
            // The text is parsed as a double, so values such as "3.5" and "1e3" count, and so does
            // any integer.
            return double.TryParse(str, out _);
        }

        /// <summary>
        /// 整型，浮点，科学计数法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(this string str)
        {
            var isValid = false;
            // Check if the value is double
            if (double.TryParse(str, out _))
            {
                isValid = true;
            }
            else
            {
                // Decimal parsing is tried only when double parsing fails; either success makes
                // the text numeric.
                if (decimal.TryParse(str, out _))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// 获取两端符号内的部分
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="leftSign"></param>
        /// <param name="rightSign"></param>
        /// <returns></returns>
        public static string[] ExtractPairSignWords(this string exp, char leftSign, char rightSign)
        {
            // Index of the most recent left sign that has not been closed; -1 means no sign is
            // open.
            var leftIdx = -1;
            var words = new List<string>();
            if (!string.IsNullOrWhiteSpace(exp))
            {
                for (var i = 0; i < exp.Length; ++i)
                {
                    if (exp[i] == leftSign)
                    {
                        // A new left sign replaces any earlier open one, so the nested input
                        // "[a[b]]" returns only "b", and the outer right sign finds nothing open.
                        leftIdx = i;
                    }
                    else if (exp[i] == rightSign && leftIdx > -1)
                    {
                        // An empty pair such as "[]" is skipped and the open index is kept, so a
                        // later right sign still closes against that earlier left sign.
                        if (i - leftIdx - 1 > 0)
                        {
                            var w = exp.Substring(leftIdx + 1, i - leftIdx - 1);
                            words.Add(w);
                            // Resetting after each word means "[a][bc]" yields "a" and "bc"; a
                            // right sign with no open left sign is ignored.
                            leftIdx = -1;
                        }
                    }
                }
            }
            // Null, empty or whitespace-only input returns an empty array.
            return words.ToArray();
        }


        /// <summary>
        /// 判断obj是否为null
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        /// <summary>
        /// object 转整型
        /// 布尔类型 true=1 false=0
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ToInt32(this object obj, int? min = null, int? max = null)
        {
            int ret2;
            try
            {
                // Convert.ToInt32 handles numeric types, bool (true=1), null (0) and integer text;
                // floating values are rounded to the nearest integer with ties going to the even
                // number, so 2.5 becomes 2.
                ret2 = Convert.ToInt32(obj);
            }
            catch
            {
                // Reached when Convert throws, for example on the text "12.5" or on a value too
                // large for int; the object's text is then parsed, and a failed parse leaves 0.
                int.TryParse($"{obj}", out ret2);
            }
            var ret = ret2;
            if (min != null && ret < min)
                ret = (int)min;
            if (max != null && ret > max)
                ret = (int)max;
            return ret;
        }

        /// <summary>
        /// 对象转为整型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int? ToNullableInt32(this object obj)
        {
            int? ret = null;
            try
            {
                // A null obj converts to 0 here rather than staying null, because Convert.ToInt32
                // maps null to zero.
                ret = Convert.ToInt32(obj);
            }
            catch (Exception)
            {
                // ret stays null only when Convert throws and the object's text also fails to
                // parse as an int.
                if (int.TryParse($"{obj}", out var result))
                {
                    ret = result;
                }
            }
            return ret;
        }

        /// <summary>
        /// object 转单精度浮点型
        /// 布尔类型 true=1.0f false=0.0f
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static float ToSingle(this object obj)
        {
            float ret2;
            try
            {
                // Convert handles numeric types, bool and text in the current culture; when it
                // throws, the catch parses the ToString text, and a failed parse leaves 0.
                ret2 = Convert.ToSingle(obj);
            }
            catch
            {
                float.TryParse($"{obj}", out ret2);
            }
            return ret2;
        }

        /// <summary>
        /// object 转双精度浮点型
        /// 布尔类型 true=1.0d false=0.0d
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double ToDouble(this object obj)
        {
            double ret2;
            try
            {
                ret2 = Convert.ToDouble(obj);
            }
            catch (Exception)
            {
                double.TryParse($"{obj}", out ret2);
            }
            return ret2;
        }


        /// <summary>
        /// 对象转双精度浮点类型，如无法转化则返回空值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double? ToNullableDouble(this object obj)
        {
            double? ret = null;
            try
            {
                // A null obj gives 0 from Convert, not null; the result is null only when both
                // Convert and parsing fail.
                ret = Convert.ToDouble(obj);
            }
            catch
            {
                if (double.TryParse($"{obj}", out var result))
                {
                    ret = result;
                }
            }
            return ret;
        }

        /// <summary>
        /// object 转 decimal 不会出现截断
        /// 布尔类型 true=1 false=0
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this object obj)
        {
            decimal ret;
            try
            {
                ret = Convert.ToDecimal(obj);
            }
            catch (Exception)
            {
                decimal.TryParse($"{obj}", out ret);
            }
            return ret;
        }

        /// <summary>
        /// object 转 bool (数字1=true 0=false)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ToBoolean(this object obj)
        {
            bool ret;
            try
            {
                // Numbers map to true when nonzero; text must be "true" or "false", so the string
                // "1" throws here, then fails bool.TryParse, and the method returns false.
                ret = Convert.ToBoolean(obj);
            }
            catch
            {
                bool.TryParse($"{obj}", out ret);
            }
            return ret;
        }

        /// <summary>
        /// (object 转 DateTime
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this object obj)
        {
            DateTime ret2;
            try
            {
                // A null obj yields DateTime.MinValue, which is also the value a failed fallback
                // parse leaves.
                ret2 = Convert.ToDateTime(obj);
            }
            catch
            {
                DateTime.TryParse($"{obj}", out ret2);
            }
            return ret2;
        }

        /// <summary>
        /// 对象转字典
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ToObjectDictionary(this object obj)
        {
            Dictionary<string, object> rets = new Dictionary<string, object>();
            try
            {
                if (obj != null)
                {
                    // Only the public instance properties of the runtime type are read; an indexed
                    // property makes GetValue throw.
                    PropertyInfo[] properties = obj.GetType().GetProperties();
                    foreach (PropertyInfo p in properties)
                    {
                        // Each value is stored under its property name; if a getter throws, the
                        // loop stops and the dictionary keeps the properties read before that
                        // point.
                        rets[p.Name] = p.GetValue(obj);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return rets;
        }

        /// <summary>
        /// 十六进制转byte
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte HexToByte(this string hex)
        {
            byte ret = 0;
            try
            {
                // Any parse failure is swallowed and gives 0, including text outside 00-FF such as
                // "100" and non-hex characters.
                ret = Convert.ToByte(hex, 16);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// 16进制 字符串 转 字节字节
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] HexToBytes(this string hex)
        {
            // Trimming first means input made only of whitespace returns an empty array.
            hex = hex.Trim();
            byte[] dst = new byte[0];
            if (string.IsNullOrEmpty(hex))
            {
                return dst;
            }

            // With space or dash separators each token becomes one byte, so "01 FF-2" gives 0x01,
            // 0xFF, 0x02; a string with no separators is read two characters at a time.
            if (hex.Contains(" ") || hex.Contains("-"))
            {
                dst = hex.Split(new char[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.HexToByte()).ToArray();
            }
            else
            {
                if (hex.Length % 2 != 0)
                {
                    // An odd-length string is padded with a zero on the left, so "A1B" becomes
                    // "0A1B" and yields 0x0A, 0x1B.
                    hex = "0" + hex;
                }
                dst = new byte[hex.Length / 2];
                for (int i = 0; i < dst.Length; i++)
                {
                    dst[i] = hex.Substring(i * 2, 2).HexToByte();
                }
            }
            return dst;
        }
    }
}
