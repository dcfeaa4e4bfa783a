/*
 * Pairs an operation's typed outcome with a text message; the non-generic subclass carries an
 * object outcome.
 */
namespace Alvimex.Comm
{
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class ActionResult<T>
    {
        public T Result { get; set; }

        /// <summary>
        /// Defaults to empty, not null, when never assigned.
        /// </summary>
        public string Message { get; set; } = string.Empty;
    }

    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class ActionResult : ActionResult<object>
    {
        public ActionResult(string msg = "", object result = null)
        {
            Result = result;
            Message = msg;
        }
    }
}
