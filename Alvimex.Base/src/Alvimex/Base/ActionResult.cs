/*
 * An object-typed result whose optional constructor arguments default to an empty message and
 * null.
 */
namespace Alvimex.Base
{
    public class ActionResult : ActionResult<object>
    {
        public ActionResult(string msg = "", object result = null)
        {
            Result = result;
            Message = msg;
        }
    }
}
