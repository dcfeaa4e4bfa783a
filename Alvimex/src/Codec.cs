using Alvimex.Comm;
using System;
using System.Text;

/// <summary>
/// Text codec of the data layer: password digests of the Users table, the Base64 form in which the
/// settings file keeps the database password, the time stamps sent with uploaded records, and the
/// codes of the station registration (系统注册).
/// </summary>
public static class Codec
{
    public static string HashPassword(string password)
    {
        return MD5Helper.GetMD5String(password);
    }

    public static string bxp(string base64Text)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(base64Text ?? string.Empty));
    }

    /// <summary>
    /// The computer's hardware id, from which the registration's computer id is made.
    /// </summary>
    public static string HCDecode()
    {
        return HardwareIdentifier.GetHardwareId();
    }

    /// <summary>
    /// Base64 of the UTF-8 text (the form of the computer id and of the registry's expiry date).
    /// </summary>
    public static string HCDecode(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
    }

    /// <summary>
    /// The text of a registration code the platform answers: fields joined by '|'.
    /// </summary>
    public static string DeScriptVBString(string code)
    {
        return bxp(code);
    }

    public static DateTime Now()
    {
        return DateTime.Now;
    }

    public static string FormatTime(DateTime time)
    {
        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
