/*
 * A pointer-sized result whose optional arguments default to an empty message and IntPtr.Zero.
 */
using System;

namespace Alvimex.Base
{
    public class IntPtrResult : ActionResult<IntPtr>
    {
        public IntPtrResult(string msg = "", IntPtr result = default)
        {
            Result = result;
            Message = msg;
        }
    }
}
