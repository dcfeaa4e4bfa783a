/*
 * Collects named values in a dictionary and renders them as name=value pairs joined with "&". On
 * set, names are trimmed, blank names are ignored, and setting a name again replaces its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Alvimex.Comm
{
    public class UrlParam
    {
        /// <summary>
        /// 字典
        /// </summary>
        private readonly Dictionary<string, object> _dic = new Dictionary<string, object>();
        public object this[string paramName]
        {
            // Reads with the name exactly as passed, and throws KeyNotFoundException for an
            // unknown name.
            get { return _dic[paramName]; }
            set
            {
                if (!string.IsNullOrWhiteSpace(paramName))
                {
                    paramName = paramName.Trim();
                    _dic[paramName] = value;
                }
            }
        }

        public void Add(string name, object value)
        {
            this[name] = value;
        }

        public int Count => _dic.Count();

        public void Clear()
        {
            _dic.Clear();
        }

        public override string ToString()
        {
            // For example, Add(" id ", 5) and Add("q", " a b ") give "id=5&q=a b". A null value
            // gives "name=", and nothing is URL-encoded.
            var paramString = _dic.Select(x => x.Key + "=" + x.Value?.ToString().Trim());
            return string.Join("&", paramString);
        }
    }
}
