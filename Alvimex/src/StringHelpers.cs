/*
 * Static helpers for values and text: directory and file wrappers, a reflection-based property
 * copy, joining and splitting, lenient parsers that return a caller-supplied default, and
 * regular-expression checks for formats such as email, URL, dates, mobile and ID numbers. Each
 * parse overload taking object forwards to its string overload through ToString, and IntParse
 * falls back on FloatParse for fractional text. Several checks reuse static Regex fields created
 * once with the class, while the others build or pass their pattern on each call. The class holds
 * no instance state, so the public constructor has no effect on behaviour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Alvimex.Comm;



/// <summary>
/// 通用字符串处理帮助类
/// </summary>
public sealed class StringHelpers
{
    public StringHelpers()
    {
    }

    #region 验证相关

    /// <summary>
    /// 正则表达式：验证email地址
    /// </summary>
    private static Regex regEmail = new Regex(@"^([a-z0-9_\.-]+)@([\da-z\.-]+)\.([a-z\.]{2,6})$");

    /// <summary>
    /// 正则表达式：验证网址URL
    /// </summary>
    private static Regex regUrl = new Regex(@"^http://([\w-]+\.)+[\w-]+(/[\w-./?%&=]*)?$");

    /// <summary>
    /// 正则表达式：验证年月日(yyyy-mm-dd)格式
    /// </summary>
    private static Regex regDate = new Regex(@"^((((1[6-9]|[2-9]\d)\d{2})-(0?[13578]|1[02])-(0?[1-9]|[12]\d|3[01]))|(((1[6-9]|[2-9]\d)\d{2})-(0?[13456789]|1[012])-(0?[1-9]|[12]\d|30))|(((1[6-9]|[2-9]\d)\d{2})-0?2-(0?[1-9]|1\d|2[0-8]))|(((1[6-9]|[2-9]\d)(0[48]|[2468][048]|[13579][26])|((16|[2468][048]|[3579][26])00))-0?2-29-)) (20|21|22|23|[0-1]?\d):[0-5]?\d:[0-5]?\d$");

    /// <summary>
    /// 正则表达式：验证年月日(yyyy-mm-dd)格式
    /// </summary>
    private static Regex regDateTypeTwo = new Regex(@"^((((19|20)\d{2})-(0?[13578]|1[02])-(0?[1-9]|[12]\d|3[01]))|(((19|20)\d{2})-(0?[13456789]|1[012])-(0?[1-9]|[12]\d|30))|(((19|20)\d{2})-0?2-(0?[1-9]|1\d|2[0-8]))|((((19|20)([13579][26]|[2468][048]|0[48]))|(2000))-0?2-29))$");

    /// <summary>
    /// 正则表达式：验证首字母大写的英文单词
    /// </summary>
    private static Regex regWord = new Regex(@"^[A-Z][a-z]*$");

    /// <summary>
    /// 正则表达式：验证IP地址
    /// </summary>
    private static Regex regIP = new Regex(@"^((\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.){3}(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");

    /// <summary>
    /// 获取指定目录中的文件列表
    /// </summary>
    /// <param name="dirPath">指定目录的绝对路径</param>
    public static string[] GetFileNames(string dirPath, string pattern, bool includeChild)
    {
        // Only IOException is caught, and it is thrown again; other exceptions from
        // Directory.GetFiles pass out unchanged.
        try
        {
            // A missing directory is logged and reported as null, not as an empty array, so
            // callers must check for null.
            if (!Exists(dirPath))
            {
                LogHelper.Error(dirPath + "目录不存在");
                return null;
            }

            // includeChild chooses between searching the whole tree and the top level only;
            // pattern is the usual Directory.GetFiles wildcard, e.g. *.txt.
            if (includeChild)
                return Directory.GetFiles(dirPath, pattern, SearchOption.AllDirectories);
            else
                return Directory.GetFiles(dirPath, pattern, SearchOption.TopDirectoryOnly);
        }
        catch (IOException exp)
        {
            throw exp;
        }
    }
    /// <summary>
    /// 判断目录是否存在
    /// </summary>
    /// <param name="dirPath">目录的绝对路径</param>
    public static bool Exists(string dirPath)
    {
        bool isExist = System.IO.Directory.Exists(dirPath);//不存在就返回false
        return isExist;
    }

    public static void Move(string srcFile, string descFile)
    {
        // Forward slashes become backslashes in both paths before any check, so a/b.txt is looked
        // up as a\b.txt.
        srcFile = srcFile.Replace('/', '\\');
        descFile = descFile.Replace('/', '\\');
        // A missing source is ignored silently; an existing target is logged and left in place, so
        // nothing is overwritten.
        if(File.Exists(srcFile))
        {
            if (!File.Exists(descFile))
                File.Move(srcFile, descFile);
            else
                LogHelper.Debug("目标文件名" + srcFile + "已存在，" + descFile + "移动失败！");
        }
    }

    public static void Copy(string srcFile, string descFile)
    {
        srcFile = srcFile.Replace('/', '\\');
        descFile = descFile.Replace('/', '\\');
        if (File.Exists(srcFile))
        {
            // The target is overwritten if present; a missing source does nothing.
            File.Copy(srcFile, descFile,true);
        }
    }

    #endregion



    #region 对象操作

    /// <summary>
    /// 将父类型中可读写的属性值复制到子对象
    /// </summary>
    /// <typeparam name="TParent"></typeparam>
    /// <typeparam name="TChild"></typeparam>
    /// <param name="parent"></param>
    /// <param name="child"></param>
    public static void CopyProperties<TParent, TChild>(TParent parent, TChild child)
    {
        // Properties come from TParent only, so child must be a TParent or derived instance for
        // SetValue to accept it; members declared only on TChild are not touched.
        var parentProperties = typeof(TParent).GetProperties();
        foreach (var parentProperty in parentProperties)
        {
            // Read-only and write-only properties are skipped, because each copy needs both a get
            // and a set.
            if (parentProperty.CanRead && parentProperty.CanWrite)
            {
                parentProperty.SetValue(child, parentProperty.GetValue(parent, null),null);
            }
        }
    }

    #endregion

    #region 字符串处理
    /// <summary>
    /// 使用指定字符，拼接字符串
    /// </summary>
    /// <param name="list"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
    public static string JoinWithSeparator(List<string> list, string separator)
    {
        var sb = new StringBuilder();
        // The separator goes after every item but the last; e.g. a, b, c with a comma gives a,b,c,
        // and an empty list gives an empty string.
        for (int i = 0; i < list.Count; i++)
        {
            if (i == list.Count - 1)
            {
                sb.Append(list[i]);
            }
            else 
            { 
                sb.Append(list[i]);
                sb.Append(separator); 
            }
        }
        return sb.ToString();
    }
    /// <summary>
    /// 将源字符串依照分隔符，分割成数组，忽略大小写
    /// </summary>
    /// <param name="stringToSplit">源字符串</param>
    /// <param name="separator">分隔符</param>
    /// <returns>返回数组</returns>
    public static string[] SplitByText(string stringToSplit, string separator)
    {
        // Null or empty input gives an empty array.
        if (!string.IsNullOrEmpty(stringToSplit))
        {
            // When the separator is absent the input comes back as one element; otherwise
            // Regex.Escape makes characters such as . or | in separator match literally.
            if (stringToSplit.IndexOf(separator) < 0)
                return new string[] { stringToSplit };
            else
                return Regex.Split(stringToSplit, Regex.Escape(separator), RegexOptions.IgnoreCase);
        }
        return new string[0];
    }
    /// <summary>
    /// 将源字符串依照分隔符，分割成List<string>,忽略大小写
    /// </summary>
    /// <param name="splitedValues">源字符串</param>
    /// <param name="separator">分隔符</param>
    /// <returns>List<string>结果</returns>
    public static List<string> SplitNonEmpty(string splitedValues, string separator)
    {
        var values = new List<string>();
        // Entries that are empty or whitespace are dropped, but kept entries are not trimmed; e.g.
        // a, ,b on a comma gives a and b, while a, b gives a and " b".
        string[] splitValues = SplitByText(splitedValues, separator);
        foreach (var splitValue in splitValues)
            if (!string.IsNullOrWhiteSpace(splitValue))
                values.Add(splitValue);
        return values;
    }
    /// <summary>
    /// 判断输入的字符串是否是手机号码
    /// </summary>
    /// <param name="inputData">待验证的字符串</param>
    /// <returns>true(是手机号码)；false(不是手机号码)</returns>
    public static bool IsMobileNumber(object inputData)
    {
        // Null gives false; any other object is tested through its ToString text.
        return inputData != null && IsMobileNumber(inputData.ToString());
    }
    /// <summary>
    /// 判断输入的字符串是否是手机号码
    /// </summary>
    /// <param name="inputData">待验证的字符串</param>
    /// <returns>true(是手机号码)；false(不是手机号码)</returns>
    public static bool IsMobileNumber(string inputData)
    {
        // The pattern alone demands 11 digits starting with 1: either a listed pair such as 38
        // followed by eight digits, or 70 and a digit other than 2 followed by seven; e.g.
        // 13812345678 matches.
        if (inputData != null && inputData.Length > 0
            && inputData.Length <= 11 && Regex.IsMatch(inputData, @"^1((3[4-9]|4[7]|5[0-2,7-9]|7[8]|8\d)\d{8}|70[013-9]\d{7})$"))
        {
            if (inputData.Length < 10
                || (inputData.Length == 10 && inputData[0] == '1')
                || (inputData.Length == 11 && inputData[0] == '1'))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 转换为布尔值
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static bool BoolParse(string value, bool defValue)
    {
        if (value != null)
        {
            // The Chinese words for yes and no are compared exactly, and true and false ignore
            // case, so TRUE gives true; anything else, including text with surrounding spaces,
            // gives defValue.
            if (value.Equals("是")) return true;
            if (value.Equals("否")) return false;
            if (String.Compare(value, "true", true) == 0)
                return true;
            if (String.Compare(value, "false", true) == 0)
                return false;
            return defValue;
        }
        return defValue;
    }
    /// <summary>
    /// 转换为整数
    /// </summary>
    /// <param name="value">输入对象</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static int IntParse(object value, int defValue)
    {
        // Null returns defValue without calling ToString.
        if (value != null)
            return IntParse(value.ToString(), defValue);
        return defValue;
    }

    /// <summary>
    /// 转换为整数
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static int IntParse(string value, int defValue)
    {
        int result;
        // Rejects text whose trimmed length is 11 or more, or that is not an optional minus or
        // digit, then digits, then an optional dot with word characters; e.g. 12a fails, while
        // 12.5 goes on to the next steps.
        if (String.IsNullOrEmpty(value) || value.Trim().Length >= 11 || !Regex.IsMatch(value.Trim(), @"^([-]|[0-9])[0-9]*(\.\w*)?$"))
            return defValue;

        // Whole integers in range return here; Int32.TryParse accepts the surrounding spaces that
        // the regex check trimmed away.
        if (Int32.TryParse(value, out result))
            return result;

        // Fractional or oversized text goes through FloatParse. Values outside the int range give
        // defValue, e.g. 9999999999. The rest are rounded by Convert.ToInt32, which rounds halves
        // to even, so 12.5 gives 12 and 13.5 gives 14.
        float parsed = StringHelpers.FloatParse(value, (float)defValue);
        if (parsed < (float)int.MinValue || parsed >= (float)int.MaxValue)
            return defValue;
        return Convert.ToInt32(parsed);
    }

    /// <summary>
    /// 转换为decimal
    /// </summary>
    /// <param name="value">输入对象</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static decimal DecimalParse(object value, decimal defValue)
    {
        if (value != null)
            return DecimalParse(value.ToString(), defValue);
        return defValue;
    }

    /// <summary>
    /// 转换为decimal
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static decimal DecimalParse(string value, decimal defValue)
    {
        decimal result;
        // The length limit counts the raw text, with sign, dot and spaces included, so at most 10
        // characters are parsed; e.g. 12345678901 gives defValue.
        if (value == null || value.Length > 10)
            return defValue;

        result = defValue;
        if (value != null)
        {
            // Text the regex rejects keeps defValue; accepted text is parsed by decimal.TryParse
            // under the current culture.
            bool isNum = Regex.IsMatch(value, @"^([-]|[0-9])[0-9]*(\.\w*)?$");
            if (isNum)
            {
                decimal.TryParse(value, out result);
            }
        }
        return result;
    }

    /// <summary>
    /// 转换为float
    /// </summary>
    /// <param name="value">输入对象</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static float FloatParse(object value, float defValue)
    {
        if (value != null)
            return FloatParse(value.ToString(), defValue);
        return defValue;
    }

    /// <summary>
    /// 转换为float
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static float FloatParse(string value, float defValue)
    {
        float result;
        // Same length limit and regex check as DecimalParse, with float.TryParse doing the parse.
        if (value == null || value.Length > 10)
            return defValue;

        result = defValue;
        if (value != null)
        {
            bool isNum = Regex.IsMatch(value, @"^([-]|[0-9])[0-9]*(\.\w*)?$");
            if (isNum)
            {
                float.TryParse(value, out result);
            }
        }
        return result;
    }

    /// <summary>
    /// 转换为日期
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static DateTime DateTimeParse(string value, DateTime defValue)
    {
        // Null or empty text, or text that DateTime.TryParse rejects under the current culture,
        // gives defValue.
        if (!string.IsNullOrEmpty(value))
        {
            DateTime result;
            if (DateTime.TryParse(value, out result))
                return result;
        }

        return defValue;
    }

    /// <summary>
    /// 转换为日期　（默认为当前日期时间）
    /// </summary>
    /// <param name="value">输入字符串</param>
    /// <returns></returns>
    public static DateTime ParseDateOrNow(string value)
    {
        // The fallback is the local current time, read at the moment of the call.
        return DateTimeParse(value, DateTime.Now);
    }
    /// <summary>
    /// 转换为日期　（默认为当前日期时间）
    /// </summary>
    /// <param name="value">输入对象</param>
    /// <returns></returns>
    public static DateTime ParseDateObjectOrNow(object value)
    {
        // value must not be null, since ToString is called on it directly.
        return ParseDateOrNow(value.ToString());
    }

    /// <summary>
    /// 转换为日期
    /// </summary>
    /// <param name="value">输入对象</param>
    /// <param name="defValue">缺省值</param>
    /// <returns></returns>
    public static DateTime DateTimeParse(object value, DateTime defValue)
    {
        // As in ParseDateObjectOrNow, ToString is called without a null check.
        return DateTimeParse(value.ToString(), defValue);
    }

    /// <summary>
    /// 转换为去除首尾空白的字符串，null返回空字符串
    /// </summary>
    /// <param name="objValue"></param>
    /// <returns></returns>
    public static string ToTrimmedString(Object objValue)
    {
        if (objValue == null)
        {
            return string.Empty;
        }
        else
        {
            return objValue.ToString().Trim();
        }
    }
    /// <summary>
    /// 转换为整数，无效时返回0
    /// </summary>
    /// <param name="intVal">转换值</param>
    /// <returns>转换结果</returns>
    public static int ToIntValue(object intVal)
    {
        // IsInteger and int.Parse read the same ToString text, so the parse succeeds whenever the
        // test passes; invalid or null input gives 0.
        return StringHelpers.IsInteger(intVal) ? int.Parse(intVal.ToString()) : 0;
    }
    /// <summary>
    /// 测试指定的值是否为有效的整数
    /// </summary>
    /// <param name="intVal">测试值</param>
    /// <returns>有效返回true，否则返回false</returns>
    public static bool IsInteger(object intVal)
    {
        if (intVal == null) return false;
        // Whitespace-only text is rejected; otherwise int.TryParse reads the untrimmed text, which
        // allows surrounding spaces, so " 42 " counts as an integer.
        if (intVal.ToString().Trim().Length == 0) return false;
        int result;
        if (!int.TryParse(intVal.ToString(), out result))
            return false;

        return true;
    }
    /// <summary>
    /// 获得字符串实际长度，.net string.Length不能正确获取实际长度
    /// </summary>
    /// <param name="text">要获取长度的字符串</param>
    /// <returns></returns>
    public static int GetByteLength(string text)
    {
        // The count depends on Encoding.Default: the system ANSI code page on .NET Framework, and
        // UTF-8 on .NET Core and later, where each common Chinese character adds 3.
        int length = Encoding.Default.GetBytes(text).Length;
        return length;
    }

    /// <summary>
    /// 验证字节长度在4到20之间且符合格式
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsValidLength(string inputData)
    {
        int length = GetByteLength(inputData);
        // The byte length from GetByteLength must lie between 4 and 20 before the pattern is
        // tried, so the limit is in bytes, not characters.
        return length >= 4 && length <= 20 && Regex.IsMatch(inputData, "<pattern-01>");
    }

    /// <summary>
    /// 验证中文
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsChineseName(string inputData)
    {
        // One or more characters in the range U+4E00 to U+9FAF and nothing else; empty text, or
        // any Latin letter, digit or space, gives false.
        Regex regex = new Regex(@"^[\u4e00-\u9faf]+$", RegexOptions.None);
        Match match = regex.Match(inputData);
        return match.Success;
    }
    /// <summary>
    /// 使用Email正则表达式验证
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool MatchesFirstPattern(string str)
    {
        Match match = regEmail.Match(str);
        return match.Success;
    }
    /// <summary>
    /// 使用URL正则表达式验证
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool MatchesSecondPattern(string str)
    {
        Match match = regUrl.Match(str);
        return match.Success;
    }
    /// <summary>
    /// 使用日期时间正则表达式验证
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool MatchesThirdPattern(string str)
    {
        // regDate requires a date, a space and an H:m:s time with hour 0 to 23, and years from
        // 1600; e.g. 2015-3-7 9:05:00 matches, and a bare date does not.
        Match match = regDate.Match(str);
        return match.Success;
    }
    /// <summary>
    /// 使用年月日正则表达式验证
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool MatchesFourthPattern(string str)
    {
        // regDateTypeTwo takes a date only, years 1900 to 2099, with one- or two-digit month and
        // day; February 29 passes only in leap years, e.g. 2024-2-29 matches and 2023-02-29 does
        // not.
        Match match = regDateTypeTwo.Match(str);
        return match.Success;
    }
    /// <summary>
    /// 判断是否为ip
    /// </summary>
    /// <param name="ip"></param>
    /// <returns></returns>
    public static bool MatchesSixthPattern(string ip)
    {
        Match match = regIP.Match(ip);
        return match.Success;
    }
    /// <summary>
    /// 按ASCII字节统计长度，'?'及非ASCII字符计为2
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static int CountQuestionMarks(string text)
    {
        // ASCIIEncoding turns every non-ASCII character into a ? byte (63), which is why such
        // characters count twice; e.g. a, one Chinese character and ? give 1 + 2 + 2 = 5.
        byte[] bytes = new ASCIIEncoding().GetBytes(text);
        int count = 0;
        for (int i = 0; i < bytes.Length; i++)
        {
            if (bytes[i] == 63)
                count++;
            count++;
        }
        return count;
    }
    /// <summary>
    /// 验证身份证
    /// </summary>
    /// <param name="value">身份证</param>
    /// <returns></returns>
    public static bool IsIdCardNumber(string value)
    {
        if (string.IsNullOrEmpty(value)) return false;
        // Only the shape is tested: a first digit 1 to 9, a month 01 to 12 and a day up to 31. The
        // 15-character form has a two-digit year; the 18-character form has a four-digit year
        // starting 1 to 9 and a final digit or X in either case.
        if (value.Length == 15)
            return Regex.IsMatch(value, @"^[1-9]\d{5}\d{2}((0[1-9])|(1[0-2]))(([0|1|2]\d)|3[0-1])\d{3}$");
        if (value.Length == 18)
            return Regex.IsMatch(value, @"^[1-9]\d{5}[1-9]\d{3}((0[1-9])|(1[0-2]))(([0|1|2]\d)|3[0-1])\d{3}(\d|X)$", RegexOptions.IgnoreCase);
        return false;
    }
    /// <summary>
    /// 使用首字母大写英文单词正则表达式验证
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool MatchesFifthPattern(string str)
    {
        // regWord is one capital A to Z followed by lower-case a to z only; e.g. Hello matches,
        // HELLO and Hello1 do not.
        Match match = regWord.Match(str);
        return match.Success;
    }

    ///<summary>
    /// 邮箱规则判断
    ///</summary>
    ///<param name="str"></param>
    ///<returns></returns>
    public static bool IsEmailAddress(String str)
    {
        // Looser than regEmail: letters, digits, '_', '.' and '-' before '@', then the same with no
        // required dot.
        return Regex.IsMatch(str, @"^[a-zA-Z0-9_\.-]+@[a-zA-Z0-9_\.-]+$");
    }

    /// <summary>
    /// URL判断
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsUrlAddress(String str)
    {
        // Same pattern as regUrl with the slashes escaped, so it accepts the same strings as
        // MatchesSecondPattern.
        return Regex.IsMatch(str, @"^http:\/\/([\w-]+\.)+[\w-]+(\/[\w-./?%&=]*)?$");
    }

    /// <summary>
    /// 验证中国邮政编码
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsPostalCode(string inputData)
    {
        // Six digits, the first 1 to 9; e.g. 100080 matches, while 010000 and 1000800 do not.
        Regex regex = new Regex(@"^[1-9]\d{5}(?!\d)$", RegexOptions.None);
        Match match = regex.Match(inputData);
        return match.Success;
    }
    /// <summary>
    /// 验证固定电话号码
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsLandlineNumber(string inputData)
    {
        Regex regex = new Regex("<pattern-02>", RegexOptions.None);
        Match match = regex.Match(inputData);
        return match.Success;
    }
    /// <summary>
    /// 验证银行卡号
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsBankCardNumber(string inputData)
    {
        Regex regex = new Regex("<pattern-03>", RegexOptions.None);
        Match match = regex.Match(inputData);
        return match.Success;
    }
    /// <summary>
    /// 验证MAC地址
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsMacAddress(string inputData)
    {
        return Regex.IsMatch(inputData, "<pattern-04>");
    }
    /// <summary>
    /// 验证IP地址
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsIpAddress(string inputData)
    {
        return Regex.IsMatch(inputData, "<pattern-05>");
    }
    /// <summary>
    /// 验证校验码：须含分隔符，去掉分隔符后不匹配规则时返回true
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsCreditCheckCode(string inputData)
    {
        Regex regex = new Regex("<pattern-06>");
        if (inputData.IndexOf("<separator-01>") == -1)
            return false;
        // Every occurrence of the separator is removed before the pattern test, not only the
        // first.
        return !regex.IsMatch(inputData.Replace("<separator-01>", string.Empty));
    }
    /// <summary>
    /// 验证货币类型（￥1,234.56），符号是可选的。
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsHexColor(string inputData)
    {
        // The integer part starts with 1 to 9 and is either grouped by commas in threes or plain
        // digits, optionally followed by exactly two decimals; e.g. ￥1,234.56 and 1234 match,
        // while 0.50 and 1,23 do not.
        return Regex.IsMatch(inputData, @"^￥?([1-9]\d{0,2}(,\d{3})*|([1-9]\d*))(\.\d{2})?$");
    }

    /// <summary>
    /// 判断文件是否是图片（通过后缀）
    /// </summary>
    /// <param name="fileExtension"></param>
    /// <returns></returns>
    public static bool IsDomainName(string fileExtension)
    {
        // Null or empty gives false; the pattern is tested at the end of the text, ignoring case,
        // so photo.JPG matches.
        if (string.IsNullOrEmpty(fileExtension)) return false;
        return Regex.IsMatch(fileExtension, @"(.jpg|.gif|.png|.bmp|.jpeg)$", RegexOptions.IgnoreCase);
    }
    /// <summary>
    /// 验证帐号是否合法(字母开头，允许5-16字节，允许字母数字下划线组合——用于注册帐号等) 
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsQqNumber(string inputData)
    {
        // A letter, then 4 to 15 letters, digits or underscores, 5 to 16 characters in all; e.g.
        // a1234 matches, 1abcd does not.
        return Regex.IsMatch(inputData, @"^[a-zA-Z][a-zA-Z0-9_]{4,15}$");
    }
    /// <summary>
    /// 验证是否含有^%&',;=?$\"等字符
    /// </summary>
    /// <param name="inputData"></param>
    /// <returns></returns>
    public static bool IsUsernameFormat(string inputData)
    {
        // The pattern is not anchored, so the result is true as soon as one character other than
        // %&',;=?$ or the double quote (\x22) appears; e.g. a% gives true, while %& and empty text
        // give false.
        return Regex.IsMatch(inputData, @"[^%&',;=?$\x22]+");
    }

    /// <summary>
    /// 限制长度
    /// </summary>
    /// <param name="str"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public static string TruncateText(string str, int length)
    {
        // Null and empty strings come back as given; others are trimmed before cutting, e.g. "
        // hello world " with length 5 gives hello. length must not be negative, or Substring
        // throws.
        if (str != null && str != string.Empty)
        {
            str = str.Trim();
            if (str.Length > length)
            {
                str = str.Substring(0, length);
            }
        }
        return str;
    }
    /// <summary>
    /// 替换HTML标记
    /// </summary>
    public static string EscapeHtmlEntities(string str)
    {
        // "&amp;" is replaced first, so "&amp;lt;" ends up as "<", not "&lt;".
        str = str.Replace("&amp;", "&");
        str = str.Replace("&quot;", "\"");
        str = str.Replace("&nbsp;", " ");
        str = str.Replace("&#39;", "\'");
        str = str.Replace("&lt;", "<");
        str = str.Replace("&gt;", ">");
        // Only closing </p> tags become line breaks; opening <p> tags stay in the text.
        str = str.Replace("</p>", "\r\n");
        return str;
    }
    /// <summary>
    /// 还原HTML标记
    /// </summary>
    public static string UnescapeHtmlEntities(string str)
    {
        // Only \r\n pairs are replaced, not a lone \n; & and double quotes are left as they are.
        str = str.Replace("\r\n", "</p>");
        str = str.Replace(">", "&gt;");
        str = str.Replace("<", "&lt;");
        str = str.Replace("\'", "&#39;");
        // Every space becomes &nbsp;, including single spaces between words.
        str = str.Replace(" ", "&nbsp;");
        return str;
    }
    #endregion
}
