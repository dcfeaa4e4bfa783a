/*
 * Null-safe wrappers around Json.NET. Serialization ignores reference loops and formats dates with
 * the given pattern. Both directions log errors and return null or default(T) instead of throwing,
 * so an empty result can mean either empty input or failure.
 */
using Newtonsoft.Json;

namespace Alvimex.Comm
{
    public static class JsonExt
    {
        public static string SerializeObject(this object obj, bool ignoreNull = false, string datetimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            string str = null;
            if (obj != null)
            {
                try
                {
                    var setting = new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                        DateFormatString = datetimeFormat
                    };
                    // Null properties are dropped only when ignoreNull is set; by default they are
                    // written as null.
                    if (ignoreNull)
                    {
                        setting.NullValueHandling = NullValueHandling.Ignore;
                    }
                    str = JsonConvert.SerializeObject(obj, setting);
                }
                catch (System.Exception ex)
                {
                    LogHelper.Error(obj.GetType().Name + "对象序列化出错:" + ex.Message);
                }
            }
            return str;
        }

        public static T DeserializeObject<T>(this string str)
        {
            // Blank or whitespace input returns default(T) without calling Json.NET, for example
            // null for a class or 0 for int.
            T res = default(T);
            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    res = JsonConvert.DeserializeObject<T>(str);
                }
                catch (System.Exception ex)
                {
                    LogHelper.Error("Json反序列化" + typeof(T).Name + "出错:" + str + "," + ex.Message);
                }
            }
            return res;
        }
    }
}
