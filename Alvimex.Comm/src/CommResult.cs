/*
 * Fixes the generic result wrapper to bool and IntPtr outcomes, each built from an optional
 * message and value.
 */
using System;

namespace Alvimex.Comm
{
    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class BoolResult : ActionResult<bool>
    {
        public BoolResult(string msg = "", bool result = false)
        {
            Result = result;
            Message = msg;
        }
    }

    [System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class IntPtrResult : ActionResult<IntPtr>
    {
        /// <summary>
        /// With no arguments, the value defaults to IntPtr.Zero and the message to empty.
        /// </summary>
        public IntPtrResult(string msg = "", IntPtr result = default)
        {
            Result = result;
            Message = msg;
        }
    }
}
