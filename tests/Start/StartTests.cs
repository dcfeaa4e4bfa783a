using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Alvimex.Tests.Start
{
    public class StartTests
    {
        [Fact]
        public void TheProgramIconIsMadeFromTheStaticResource()
        {
            Icon icon = AppRuntime.GetIcon();
            Assert.NotNull(icon);
            Assert.Equal(new Size(16, 16), icon.ToBitmap().Size);
        }

        [Fact]
        public void LicenseCheckFailsWithNoKeyPluggedIn()
        {
            // With no key plugged in, dum returns false.
            Assert.False(LicenseCheck.dum());
        }

        /// <summary>
        /// The README's start, from another folder: the failing machine-key part is logged under the
        /// exe's folder and the start goes on to the main window, whose creation hidden text ends.
        /// </summary>
        [Fact]
        public void StartLogsAFailingPartUnderTheExeFolderAndGoesOnToTheMainWindow()
        {
            // The exe is found four folders up from the test output and assumes a Debug net48
            // build.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../Alvimex/bin/Debug/net48/Alvimex.exe"));
            string logs = Path.Combine(Path.GetDirectoryName(exe), "Logs");
            if (Directory.Exists(logs))
            {
                // Old logs are removed, so the single ErrorLog.log found later comes from this
                // run.
                Directory.Delete(logs, true);
            }
            // The working directory is the temp folder, so the log under the exe's folder shows
            // logs do not follow the working directory.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = Path.GetTempPath() };
            using (Process process = Process.Start(info))
            {
                // Standard error is read asynchronously before waiting, so a full pipe cannot
                // stall the process.
                var error = process.StandardError.ReadToEndAsync();
                // The process gets sixty seconds. If it is still running it is killed, and its
                // output is checked anyway.
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                }
                Assert.Contains("MainForm2..ctor", error.Result);
            }
            string errorLog = Directory.GetFiles(logs, "ErrorLog.log", SearchOption.AllDirectories).Single();
            Assert.Contains(AppLang.LOG_CATCH, File.ReadAllText(errorLog));
        }
    }
}
