/*
 * Internal logging shim that forwards Trace and Error messages unchanged to Comm.LogHelper.
 */
using System.Diagnostics;

namespace Alvimex.Devices
{
    static class LogHelper
    {
        public static void Trace(string msg)
        {
            Comm.LogHelper.Trace(msg);
        }

        public static void Error(string msg)
        {
            Comm.LogHelper.Error(msg);
        }
    }
}
