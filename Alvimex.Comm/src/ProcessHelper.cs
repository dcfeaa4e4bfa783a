/*
 * Wraps System.Diagnostics.Process to detect another running copy of this program and to kill
 * processes by name, by id, or the current process itself. Exceptions raised while killing are
 * ignored.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace Alvimex.Comm
{
    /// <summary>
    /// 进程操作类
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 是否已存在前一个程序实例
        /// </summary> 
        public static bool PreInstanceExists
        {
            get
            {
                var thisProcName = string.Empty;
                var thisPid = -1;
                bool exists = false;
                Process curr = System.Diagnostics.Process.GetCurrentProcess();
                var thisPath = curr.MainModule.FileName;
                thisPid = curr.Id;
                thisProcName = curr.ProcessName;
                // Candidates share this process's name, compared ignoring case, and exclude its
                // own id; a match also needs the same main module path, so a same-named program
                // installed elsewhere does not count.
                var procs = Process.GetProcesses().Where(x => x.ProcessName.Equals(thisProcName, StringComparison.OrdinalIgnoreCase) && x.Id != thisPid).ToArray();
                foreach (var p in procs)
                {
                    // Reading another process's MainModule can throw, for example without access
                    // rights; such processes are skipped rather than counted.
                    try
                    {
                        // Path equality here is ordinal and case-sensitive.
                        if (p.MainModule.FileName.Equals(thisPath))
                        {
                            exists = true;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
                return exists;
            }

        }

        /// <summary>
        /// 杀强制关闭进程
        /// </summary>
        public static void KillProcess(string processName)
        {
            // Matches ProcessName exactly and case-sensitively; ProcessName has no .exe extension,
            // so pass "notepad", not "notepad.exe". Every match is killed, and failures are
            // ignored.
            foreach (var proc in Process.GetProcesses().Where(x => x.ProcessName.Equals(processName)))
            {
                try
                {
                    proc.Kill();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 杀强制关闭进程
        /// </summary>
        public static void KillProcess(int processId)
        {
            // If no process has that id, p is null and the resulting exception is swallowed, so
            // the call does nothing.
            var p = Process.GetProcesses().Where(x => x.Id.Equals(processId)).FirstOrDefault();
            try
            {
                p.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 杀强制关闭自己进程
        /// </summary>
        public static void KillSelf()
        {
            // Finds the current process in the full process list by its id and kills it, which
            // ends this program.
            var selfPid = System.Diagnostics.Process.GetCurrentProcess().Id;
            var p = Process.GetProcesses().Where(x => x.Id.Equals(selfPid)).FirstOrDefault();
            try
            {
                p.Kill();
            }
            catch
            {
            }
        }
    }
}
