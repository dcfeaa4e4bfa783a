/*
 * A boolean result whose optional arguments default to an empty message and false.
 */
namespace Alvimex.Base
{
    public class BoolResult : ActionResult<bool>
    {
        public BoolResult(string msg = "", bool result = false)
        {
            Result = result;
            Message = msg;
        }
    }
}
