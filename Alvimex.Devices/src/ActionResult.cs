/*
 * Carries an operation's outcome: a Success flag, a Message that defaults to empty rather than
 * null, and an optional Data payload such as a native handle.
 */
using System.Reflection;

namespace Alvimex.Devices
{
    [Obfuscation(Exclude = true)]
    public class ActionResult
    {
        public string Message { get; set; } = string.Empty;

        public ActionResult()
        {

        }

        public ActionResult(string msg)
        {
            Message = msg;
        }

        public ActionResult(string msg, bool success)
        {
            Message = msg;
            Success = success;
        }

        public bool Success { get; set; }
        public object Data { get; set; }
    }
}
