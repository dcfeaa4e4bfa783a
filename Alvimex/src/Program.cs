using System.Reflection;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning; 
using System;
using System.IO;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Guard;

[assembly: AssemblyVersion("1.0.24.0")]
[assembly: AssemblyFileVersion("1.0.24.0")] 

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        // Relative paths (./Logs, preview.config, help.chm, Tmpl/) are the exe folder's.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Start(MachineKeyInitializer.ApplyLogSettings);
        if (AppOption.Instance.MqttEnable)
        {
            Start(MqttGateway.Instance.StartMqttSession);
        }
        Application.Run(new MainForm2());
    }

    /// <summary>
    /// A part that fails to start is logged, and the start goes on.
    /// </summary>
    private static void Start(Action part)
    {
        try
        {
            part();
        }
        catch (Exception ex)
        {
            LogHelper.Error(AppLang.LOG_CATCH + ex.Message);
        }
    }
}
