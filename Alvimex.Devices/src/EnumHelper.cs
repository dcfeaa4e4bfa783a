using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Alvimex.Devices
{
    public static class EnumHelper
    {
        ///获取 一个枚举的 int值 与对应的枚举描述 转成的 词典

        public static Dictionary<TEnum, string> GetValueDescriptionPairs<TEnum>() where TEnum : Enum
        {
            var res = new Dictionary<TEnum, string>();
            Array values = Enum.GetValues(typeof(TEnum));
            foreach (object key in values)
            {
                // Members without a Description are left out. Members sharing one value resolve to
                // the same name, so that value appears once.
                DescriptionAttribute attr = typeof(TEnum).GetField(key.ToString()).GetCustomAttribute<DescriptionAttribute>();
                if (attr != null)
                {
                    res[(TEnum)key] = attr.Description;
                }
            }
            return res;
        }

        /// <summary>
        /// The member's Description, or its name where it has none.
        /// </summary>
        public static string GetDescription<TEnum>(this TEnum value) where TEnum : Enum
        {
            var field = typeof(TEnum).GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }

        /// <summary>
        /// The member named (or numbered) by the text; default(TEnum) when it names none.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string value, bool ignoreCase = false) where TEnum : struct, Enum
        {
            Enum.TryParse(value, ignoreCase, out TEnum result);
            return result;
        }
    }
}
