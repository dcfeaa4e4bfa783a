using Alvimex.Comm;
using System;
using System.Text;

/// <summary>
/// Text codec of the data layer: password digests of the Users table, the Base64 form in which the
/// settings file keeps the database password, and the time stamps sent with uploaded records.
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

    public static DateTime bxq()
    {
        return DateTime.Now;
    }

    public static string bxq(DateTime time)
    {
        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
