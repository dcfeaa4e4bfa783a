using Alvimex.Comm;
using System;

public static partial class AppRuntime
{
    private static DateTime sjtbSj = DateTime.Now;

    private static readonly IniFile m_ini = new IniFile(FilePath.AppSystemIni);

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
}
