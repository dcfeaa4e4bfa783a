/*
 * Holds an HTTP reply's nullable status code, its headers and a body, which the subclasses type as
 * text or bytes. ExtraceTextResponse fills the text form.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Alvimex.Comm
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class HttpResponse<T>
    {
        public int? StatusCode { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public T Body { get; set; }
    }

    public class HttpTextResponse : HttpResponse<string>
    {
    }

    public class HttpBinaryResponse : HttpResponse<byte[]>
    {

    }
}
