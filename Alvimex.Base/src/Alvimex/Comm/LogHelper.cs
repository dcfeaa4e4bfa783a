/*
 * Routes messages to named NLog loggers, so where each entry ends up depends on the NLog
 * configuration for those names. The static constructor creates a Logs folder under the working
 * directory the first time the class is used. General messages go to KdLog and errors to ErrorLog.
 * Device and download traffic use their own loggers at Trace level. ShutDown should come last so
 * buffered entries are written.
 */
using NLog;
using System;
using System.IO;
using System.Text;

namespace Alvimex.Comm
{
    public static class LogHelper
    {
        static LogHelper()
        {
            try
            {
                var logDirPath = @"./Logs/";
                if (!Directory.Exists(logDirPath))
                {
                    Directory.CreateDirectory(logDirPath);
                }
            }
            catch (Exception ex)
            {

                // A failure to create the folder is only printed, and logging goes on without it.
                Console.WriteLine(ex.Message);
            }

        }
        public static void Trace(string msg)
        {
            NLog.LogManager.GetLogger("KdLog").Trace(msg);
        }
        
        public static void Plc(string msg)
        {
            NLog.LogManager.GetLogger("PLC").Trace(msg);
        }
        
        public static void Com(string msg)
        {
            NLog.LogManager.GetLogger("COM").Trace(msg);
        }
        public static void Download(string message, params object[] parameters)
        {
            NLog.LogManager.GetLogger("Download").Trace(message, parameters);
        }
        public static void Error(string msg)
        {
            // A single string argument binds to this overload rather than to the params overload
            // below.
            NLog.LogManager.GetLogger("ErrorLog").Error(msg);
        }
        public static void Aop(string message, Exception ex = null)
        {
            // Unlike the Error methods, Aop writes to KdLog, at Error level.
            var logger = NLog.LogManager.GetLogger("KdLog");
            if(ex != null)
            {
                // With an exception, the entry gets the labelled detail block from
                // BuildLogContent.
                logger.Error(BuildLogContent(message, ex));
            }
            else
            {
                logger.Error(message);
            }
        }

        /// <summary>
        /// Debug entries are written only while this is on (the SaveDebugLog option).
        /// </summary>
        public static bool SaveDebugLog { get; set; }

        public static void Debug(string message, params object[] parameters)
        {
            // Skipped entirely while SaveDebugLog is false, whatever level NLog would allow.
            if (!SaveDebugLog) return;
            NLog.LogManager.GetLogger("KdLog").Debug(message, parameters);
        }
        public static void Info(string message, params object[] parameters)
        {
            NLog.LogManager.GetLogger("KdLog").Info(message, parameters);
        }
        public static void Warn(string message, params object[] parameters)
        {
            NLog.LogManager.GetLogger("KdLog").Warn(message, parameters);
        }
        public static void Error(string message, params object[] parameters)
        {
            NLog.LogManager.GetLogger("ErrorLog").Error(message, parameters);
        }
        public static void Error(Exception ex)
        {
            // ex must not be null, because BuildLogContent reads its properties directly.
            NLog.LogManager.GetLogger("ErrorLog").Error(BuildLogContent(string.Empty, ex));
        }
        public static void Fatal(string message, params object[] parameters)
        {
            NLog.LogManager.GetLogger("KdLog").Fatal(message, parameters);
        }
        private static string BuildLogContent(string message, Exception ex)
        {
            var msg = string.Empty;
            var stackTrace = string.Empty;
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(message))
            {
                sb.AppendLine("【信息】" + message);
            }
            sb.AppendLine("【用户】" + DateTime.Now.ToString());
            // Only one level is unwrapped. When an inner exception exists, its message and stack
            // trace replace the outer ones, and deeper inner exceptions are not reported.
            if (ex.InnerException == null)
            {
                msg = ex.Message;
                stackTrace = ex.StackTrace;
            }
            else
            {
                msg = ex.InnerException.Message;
                stackTrace = ex.InnerException.StackTrace;
            }
            sb.AppendLine("【错误】" + msg);
            sb.AppendLine("【追踪】" + stackTrace);
            sb.AppendLine("--------------------------------------------------------------------");
            return sb.ToString();
        }


        public static void ShutDown()
        {
            // Flushing first lets queued entries reach their targets before the loggers close.
            LogManager.Flush();
            LogManager.Shutdown();
        }
    }
}
