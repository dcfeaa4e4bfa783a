/*
 * Converts strings or arbitrary objects to int, falling back to 0 when conversion fails, then
 * clamps the result to optional lower and upper bounds.
 */
using System;

namespace Alvimex.Devices
{
    static class BaseTypeExt
    {
        //一般用于设置最小值和最大值
        //比如
        //str.ToInt32()
        //str.ToInt32(1)
        //str.ToInt32(1,30)
        //str.ToInt32(null,30)

        public static int ToInt32(this string str, int? min = null, int? max = null)
        {
            // A failed parse leaves value at 0, so "abc".ToInt32(1, 30) gives 0 and then 1, and
            // "45".ToInt32(null, 30) gives 30.
            _ = int.TryParse(str, out int value);
            if (min != null && value < min)
            {
                value = min.Value;
            }
            // Max is applied after min, so if min is above max the result is max.
            if (max != null && value > max)
            {
                value = max.Value;
            }
            return value;
        }
        public static int ToInt32(this object obj, int? min = null, int? max = null)
        {
            int value;
            try
            {
                // Convert handles numeric types and null (giving 0); anything it rejects falls
                // back to parsing the object's text.
                value = Convert.ToInt32(obj);
            }
            catch
            {
                _ = int.TryParse(obj?.ToString(), out value);
            }
            if (min != null && value < min)
            {
                value = min.Value;
            }
            if (max != null && value > max)
            {
                value = max.Value;
            }
            return value;
        }
    }
}
