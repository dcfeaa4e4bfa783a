/*
 * Enumerations whose members mostly carry Chinese display text in Description attributes. They
 * cover UI words, entry or exit direction, reporting periods and kinds of prompt output. Values
 * are implicit and count from 0, except in InOutDirection, which fixes None, Entry and Exit at 0,
 * 1 and 2; adding a member in the middle of any other enum renumbers the members after it.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Alvimex.Comm
{
    [Obfuscation(Exclude = true)]
    //语言
    public enum LangWords
    {
        [Description("语言")]
        Language,
        /// <summary>
        /// Undone is described as 在场 (present on site) and Completed as 已出场 (has left), so the
        /// descriptions, not the names, give the text shown to users.
        /// </summary>
        [Description("在场")]
        Undone,
        [Description("已出场")]
        Completed,
        [Description("作废")]
        Obsolete,
        [Description("已删除")]
        Deleted,
        [Description("路过")]
        PassBy,
        [Description("备注")]
        Remark,
        [Description("称重")]
        Weigh,
        [Description("称重中")]
        Weighing,
        [Description("保存")]
        Save,
        [Description("打印")]
        Print,
        [Description("清除")]
        Clear,
        [Description("控制")]
        Control,
        [Description("视频")]
        Video,
        [Description("语音")]
        Voice,
        [Description("程序已启动")]
        ProgramIsRunning,
        [Description("保存成功")]
        SaveSuccessful,
        [Description("保存失败")]
        SaveFailed,
        [Description("没有权限")]
        NoPermission,
        [Description("串口")]
        SerialPort,
        [Description("网口")]
        NetPort,
        [Description("透传")]
        TrasparentPort,
        [Description("文件不存在")]
        FileNotExists,
        [Description("黑名单")]
        Blacklist,
        [Description("白名单")]
        Whitelist,
        [Description("无牌车")]
        UnknownVehicle,
    }

    [Obfuscation(Exclude = true)]
    public enum InOutDirection
    {
        [Description("无")]
        None = 0,
        [Description("入口")]
        Entry = 1,
        [Description("出口")]
        Exit = 2,
    }

    public enum SummaryPeriod
    {
        [Description("本日")]
        Today,
        [Description("本周")]
        ThisWeek,
        [Description("本月")]
        ThisMonth,
        [Description("本年")]
        ThisYear,
        [Description("所有")]
        All,
    }

    [Obfuscation(Exclude = true)]
    public enum TipMessageType
    {
        /// <summary>
        /// TipMessageType has no Description attributes, and Unknown is its zero value.
        /// </summary>
        Unknown,
        Led,
        Voice,
    }
}
