/*
 * Holds process-wide application state in static fields reached through get and set methods: the
 * start time, the config file, the tray icon, the active plugin, an active flag and the main
 * window. The static constructor loads the tray icon once, before any member of the class is first
 * used. Log forwards text to whichever main window was last set.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Guard;
using System;
using System.Drawing;
using System.IO;

public static class AppRuntime
{
    /// <summary>
    /// Index 0 is an empty string, and indices 1 to 4 hold the four localized machine labels in the
    /// order listed.
    /// </summary>
    public static readonly string[] Suffixes = new string[] { string.Empty, AppLang.GUN_MACHINE, AppLang.TAPE_MACHINE, AppLang.MIN_PLACE_MACHINE, AppLang.BIG_PLACE_MACHINE };

    /// <summary>
    /// Set when the type is initialized; SetStartTime can overwrite it later.
    /// </summary>
    private static DateTime startTime = DateTime.Now;

    private static readonly IniFile m_ini = new IniFile(FilePath.AppSystemIni);

    private static Icon TrayIcon;
    /// <summary>
    /// 背景色
    /// </summary>
    private static readonly Color BackgroundColor = Color.FromArgb(37, 37, 38);

    private static PluginBase m_plugin = null;

    private static bool isActive = false;

    private static MainForm2 m_mainWindow = null;

    static AppRuntime()
    {
        LoadIcon();
    }

    public static DateTime GetStartTime()
    {
        return startTime;
    }

    public static void SetStartTime(DateTime value)
    {
        startTime = value;
    }

    public static IniFile GetConfig()
    {
        return m_ini;
    }

    public static Icon GetIcon()
    {
        return TrayIcon;
    }

    private static void SetIcon(Icon value)
    {
        TrayIcon = value;
    }

    public static Color GetDarkColor()
    {
        return BackgroundColor;
    }

    public static PluginBase GetPlugin()
    {
        return m_plugin;
    }

    public static void SetPlugin(PluginBase value)
    {
        m_plugin = value;
    }

    public static bool GetIsActive()
    {
        return isActive;
    }

    public static void SetIsActive(bool value)
    {
        isActive = value;
    }

    public static MainForm2 GetMainWindow()
    {
        return m_mainWindow;
    }

    public static void SetMainWindow(MainForm2 value)
    {
        m_mainWindow = value;
    }

    public static void Log(string str)
    {
        // Logging before SetMainWindow is called, or after it is given null, silently does nothing.
        GetMainWindow()?.AppendLog(str);
    }

    /// <summary>
    /// Tries the configured logo file first and falls back to the built-in switch image.
    /// </summary>
    private static void LoadIcon()
    {
        string logoPath = AppOption.Instance.AppLogo;
        try
        {
            if (File.Exists(logoPath))
            {
                Image image = Image.FromFile(logoPath);
                Icon icon = image == null ? null : ImageHelper.ToIcon(image);
                SetIcon(icon);
            }
            // Reached with no icon when the logo file does not exist or converting it gave null.
            if (GetIcon() == null)
                SetIcon(ImageHelper.ToIcon(StaticResource.GetSwitch_32x()));
        }
        catch (Exception ex)
        {
            // If the file load or the fallback throws, the icon may stay null, so GetIcon can
            // return null.
            LogHelper.Error(AppLang.LOG_CATCH + ex.Message);
        }
    }
}
