/*
 * Keeps the signed-in user's id, name, extra text and profile in static fields shared across the
 * process. Login rejects empty input, hashes the password with Codec and looks the user up by code
 * and hash. On success it stores the name and id and writes a login entry to the day log. Failures
 * show a timed message and return false. The id and name setters are private, so only Login
 * changes them, while any caller may set the extra info and the profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Entity;

/// <summary>
/// 用户管理
/// </summary>
public sealed class UserSession
{
    /// <summary>
    /// 登录用户ID
    /// </summary>
    private static string userId;
    /// <summary>
    /// 登录用户名
    /// </summary>
    private static string userName;
    /// <summary>
    /// 附加信息
    /// </summary>
    private static string extraInfo;
    /// <summary>
    /// 用户资料
    /// </summary>
    private static SessionState profile;

    /// <summary>
    /// 所有用户
    /// </summary>
    /// <returns></returns>
    public static IEnumerable<string> GetUserNames()
    {
        // Starts empty, so a repository failure still returns an empty list, not null. The error
        // is only traced.
        var names = new List<string>();
        try
        {
            //用户列表
            names = new UserRepository().GetList().Select(x => x.UserName).ToList();
            // List.Sort uses the default string comparer, which orders names by the current
            // culture.
            names.Sort();
        }
        catch (Exception ex)
        {
            LogHelper.Trace("UserListException -> " + ex.Message);
        }
        return names;
    }

    /// <summary>
    /// 用户登陆
    /// </summary>
    /// <param name="userCode"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public static bool Login(string userCode, string password)
    {
        bool rs = false;
        // userCode needs a non-whitespace character, but password only needs to be non-empty, so a
        // password of spaces still reaches the hash.
        if (string.IsNullOrWhiteSpace(userCode) || string.IsNullOrEmpty(password)) return rs;
        try
        {
            // The repository is queried with the hashed form, never the typed text.
            password = Codec.HashPassword(password);
            //验证用户
            UserEntity user = new UserRepository().FindByCredentials(userCode, password);
            if (user == null)
            {
                TimeoutMessageBox.Show("用户名或者密码错误", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
                return rs;
            }

            //通过验证
            SetUserName(user.UserName);
            // Name and id are set only after a match. A later failed login returns early and
            // leaves the previous user's values in place.
            SetUserId(user.UserID);
            rs = true;
            //操作日志
            DayLogStore.Instance.AddLog("用户登录", null, userCode);

        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show($"登录错误: {ex.Message}", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
        return rs;
    }

    public static string UserName()
    {
        return userName;
    }
    private static void SetUserName(string value)
    {
        userName = value;
    }
    public static string UserId()
    {
        return userId;
    }
    private static void SetUserId(string value)
    {
        userId = value;
    }
    public static string ExtraInfo()
    {
        return extraInfo;
    }
    public static void SetExtraInfo(string value)
    {
        extraInfo = value;
    }
    public static SessionState Profile()
    {
        return profile;
    }
    public static void SetProfile(SessionState value)
    {
        profile = value;
    }
}
