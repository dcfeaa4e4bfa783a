using Alvimex.Comm;
using System;

public static partial class AppRuntime
{
    private static DateTime sjtbSj = DateTime.Now;

    private static readonly IniFile m_ini = new IniFile(FilePath.AppSystemIni);

    private static PluginBase m_state = null;

    public static DateTime GetStartTime()
    {
        return sjtbSj;
    }

    public static void SetStartTime(DateTime value)
    {
        sjtbSj = value;
    }

    public static IniFile GetConfig()
    {
        return m_ini;
    }

    public static PluginBase GetState()
    {
        return m_state;
    }

    public static void SetState(PluginBase value)
    {
        m_state = value;
    }
}
