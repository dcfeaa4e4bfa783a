/*
 * Wraps HttpWebRequest for GET, URL-encoded or JSON POST, and multipart uploads. It also has
 * reflection helpers that flatten an object's public properties into a query string or a string
 * dictionary. Each request-building method sets the process-wide
 * ServicePointManager.SecurityProtocol before creating its request, so any call changes the TLS
 * settings for every later connection in the process. The request methods catch errors and return
 * null instead of throwing, so callers must treat null as failure. PostText<T> parses PostText's
 * string through JsonExt, and GetV2 passes its response to ExtraceTextResponse so that status and
 * headers are kept along with the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using System.Text;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Drawing.Imaging;

namespace Alvimex.Comm
{
    public static class HttpHelper
    {

        /// <summary>
        /// Returns null for a blank URL or when the request throws. GetResponse raises WebException
        /// for non-success status codes, and that branch closes the error response and returns null
        /// without logging it. Otherwise the result holds the status, headers and a body decoded
        /// with encoding (UTF-8 when null).
        /// </summary>
        public static HttpTextResponse GetV2(string url, string contentType = null, Dictionary<string, string> header = null, Encoding encoding = null)
        {

            HttpTextResponse response = null;
            if (string.IsNullOrWhiteSpace(url))
            {
                return response;
            }
            try
            {
                // Sets the global protocol set to TLS 1.0, 1.1 and 1.2 before WebRequest.Create,
                // which affects every connection the process opens afterwards, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";
                if (string.IsNullOrWhiteSpace(req.ContentType))
                {
                    req.ContentType = contentType;
                }
                if (header != null && header.Any())
                {
                    foreach (var item in header)
                    {
                        // Headers.Add throws for restricted headers such as Content-Type or
                        // User-Agent; that exception lands in the general catch, which logs it and
                        // leaves the result null.
                        req.Headers.Add(item.Key, item.Value);
                    }
                }
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                // The as-cast yields null for a non-HTTP response, and ExtraceTextResponse then
                // returns an empty response object rather than null.
                response = ((req.GetResponse()) as HttpWebResponse).ExtraceTextResponse(encoding);
            }
            catch (WebException ex)
            {
                var wr = ex.Response;
                var status = ex.Status;
                var s = JsonExt.SerializeObject(wr);
                wr?.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error("url访问异常:" + url + "," + ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Sends the same GET as GetV2 but returns only the body text, decoded with encoding (UTF-8
        /// by default). It returns null for a blank URL or any failure, and every exception,
        /// including non-success status codes, is logged together with the URL.
        /// </summary>
        public static string Get(string url, string contentType = null, Dictionary<string, string> header = null, Encoding encoding = null)
        {
            string str = null;
            if (string.IsNullOrWhiteSpace(url))
            {
                return str;
            }
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";
                if (header != null && header.Any())
                {
                    foreach (var item in header)
                    {
                        req.Headers.Add(item.Key, item.Value);
                    }
                }
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                // Disposing the StreamReader closes the response stream, which lets the connection
                // be reused.
                using (var stream = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), encoding))
                {
                    str = stream.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // A WebException can carry the server's error response, and that response is
                // closed so its connection goes back to the pool.
                LogHelper.Error("url访问异常:" + url + "," + ex.Message);
                (ex as WebException)?.Response?.Close();
            }
            return str;
        }

        /// <summary>
        /// Sends text encoded as UTF-8, with a content type of application/json or
        /// application/x-www-form-urlencoded chosen by isJson. A token header is added only when
        /// token is non-blank. Returns the UTF-8 response body, or null after logging any failure;
        /// a null text makes GetBytes throw, which also ends in null.
        /// </summary>
        static string Post(string url, string text, bool isJson, string token)
        {
            string str = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = isJson ? "application/json" : "application/x-www-form-urlencoded";
                // ContentLength must be the encoded byte count, not text.Length. For example,
                // three Chinese characters are 3 chars but 9 UTF-8 bytes.
                byte[] data = Encoding.UTF8.GetBytes(text);
                req.ContentLength = data.Length;
                if (!string.IsNullOrWhiteSpace(token))
                {
                    req.Headers.Add("token", token);
                }
                using (var stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    using (var result = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), Encoding.UTF8))
                    {
                        str = result.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("POST方法出错:" + url + "," + ex.Message);
                (ex as WebException)?.Response?.Close();
            }
            return str;
        }

        /// <summary>
        /// Posts text in the given encoding (UTF-8 if null) with contentType, which defaults to
        /// application/x-www-form-urlencoded when blank. A null text sends an empty body, and
        /// header values are converted with ToString. The response is always decoded as UTF-8,
        /// whatever encoding the request used; null is returned after logging any failure.
        /// </summary>
        public static string PostText(string url, string text, string contentType, Dictionary<string, object> header = null, Encoding encoding = null)
        {
            string res = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                if (string.IsNullOrWhiteSpace(contentType))
                {
                    contentType = "application/x-www-form-urlencoded";
                }
                req.ContentType = contentType;
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                // The body is encoded with the same encoding that sets ContentLength, so the two
                // agree; for example "ab" in Encoding.Unicode gives 4 bytes.
                var data = encoding.GetBytes(text ?? string.Empty);
                req.ContentLength = data.Length;
                if (header != null && header.Any())
                {
                    foreach (var kv in header)
                    {
                        req.Headers.Add(kv.Key, kv.Value?.ToString());
                    }
                }
                using (var reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    using (var resp = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), Encoding.UTF8))
                    {
                        res = resp.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("POST方法出错:" + url + "," + ex.Message);
                (ex as WebException)?.Response?.Close();
            }
            return res;
        }

        /// <summary>
        /// Returns null when the POST fails, when the body is blank, or when the body isn't valid
        /// JSON for T. DeserializeObject yields default(T) in each of these cases, and T is a
        /// class.
        /// </summary>
        public static T PostText<T>(string url, string text, string contentType, Dictionary<string, object> header = null, Encoding encoding = null) where T : class, new()
        {
            var str = PostText(url, text, contentType, header, encoding);
            return str.DeserializeObject<T>();
        }

        /// <summary>
        /// Describes one in-memory upload part for PostFormDataCore. A part is written only when
        /// Data is non-empty, FileName goes into the filename attribute unchanged, and a null
        /// ContentType falls back to application/octet-stream.
        /// </summary>
        public class FormDataFile
        {
            /// <summary>
            /// 参数名
            /// </summary>
            public string ParamName { get; set; }
            /// <summary>
            /// 文件名
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// 文件内容类型
            /// </summary>
            public string ContentType { get; set; }
            /// <summary>
            /// 文件字节
            /// </summary>
            public byte[] Data { get; set; }
        }

        /// <summary>
        /// XMLHTTP的form/data方式上传文件
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="files">上传的文件,可多个,filename是物理路径,如果为null或空字符串则忽略文件上传</param>
        /// <param name="header">附加在HTTP请求中的头信息，可为null</param>
        /// <param name="encoding">HTTP内容编码，为null时取UTF8</param>
        /// <param name="timeout">请求超时设置，单位为毫秒</param>
        /// <returns>HTTP响应内容</returns>
        public static string PostFormData(string url, Dictionary<string, object> contents, IEnumerable<KeyValuePair<string, string>> files, Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 100000)
        {
            //填充form数据假设文件路径为.kd结尾,需要转为对应的流
            string FileExtentionFixed(string ext)
            {
                // Maps a .kd extension, in any case, to .jpg to match the image/jpeg type that
                // DetectContentTypeByExt gives .kd. Any other value, blank included, is returned
                // unchanged: ".KD" gives ".jpg" and ".png" stays ".png".
                var old = ext;
                if (!string.IsNullOrWhiteSpace(ext))
                {
                    if (ext.ToLower() == ".kd")
                    {
                        old = ".jpg";
                    }
                    else
                    {
                        old = ext;
                    }
                }
                return old;
            }
            byte[] ReadFile(string path)
            {
                // Returns null for a blank path or when reading fails (the failure is logged), and
                // the caller then skips that file. A .kd file goes through KDImage.DecodeToBytes
                // instead of being sent as the stored bytes.
                byte[] data = null;
                try
                {
                    if (!string.IsNullOrWhiteSpace(path))
                    {
                        if (Path.GetExtension(path).ToLower() == ".kd")
                        {
                            data = KDImage.DecodeToBytes(path);
                        }
                        else
                        {
                            data = System.IO.File.ReadAllBytes(path);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("读取文件出错:" + path + "," + ex.Message);
                }
                return data;
            }
            string DetectContentTypeByExt(string ext)
            {
                // Only .jpg, .jpeg and .kd, after trimming and in any case, get image/jpeg. Every
                // other extension, .png included, is sent as application/octet-stream.
                var contentType = HttpContentType.app_octet_stream;
                try
                {
                    if (!string.IsNullOrWhiteSpace(ext))
                    {
                        ext = ext.Trim().ToLower();
                        if (ext == ".jpg" || ext == ".jpeg" || ext == ".kd")
                        {
                            contentType = HttpContentType.image_jpeg;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
                return contentType;
            }
            string str = null;
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
            }
            try
            {
                // The boundary is 28 dashes plus the current tick count. Each part opens with "--"
                // + boundary + CRLF, and the body closes with "--" + boundary + "--" + CRLF.
                string boundary = string.Format("----------------------------{0}", DateTime.Now.Ticks);
                byte[] boundarybytes = encoding.GetBytes("--" + boundary + "\r\n");
                byte[] endbytes = encoding.GetBytes("--" + boundary + "--\r\n");

                string formdataTemplatePrefix = "Content-Disposition: form-data; name";

                // This CRLF is written after each file's bytes so that the next boundary starts on
                // its own line, as the multipart format requires.
                byte[] crlfbytes = encoding.GetBytes("\r\n");

                /*
                 * 设置参数
                 */
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // The boundary in this header must match the one written in the body, or the
                // server can't split the parts.
                req.ContentType = "multipart/form-data; boundary=" + boundary;
                req.Accept = "*/*";
                req.KeepAlive = true;
                // Turning off Expect: 100-continue makes the body go out with the headers instead
                // of waiting for the server's interim reply.
                req.ServicePoint.Expect100Continue = false;
                req.UserAgent = "Mozilla-Firefox-Spider(Jarvok)";
                if (header != null && header.Any())
                {
                    foreach (var item in header)
                    {
                        req.Headers.Add(item.Key, item.Value);
                    }
                }
                // Timeout is in milliseconds (100000 = 100 s) and applies to GetRequestStream and
                // GetResponse.
                req.Timeout = timeout;
                var list = new List<string>();
                using (Stream stream = req.GetRequestStream())
                {
                    if (contents != null && contents.Count > 0)
                    {

                        // Each text field becomes one part: a boundary line, a Content-Disposition
                        // header naming the key, an empty line, then the value's string form and
                        // CRLF. A null value interpolates to an empty string. For example, {"id":
                        // 5} gives --B CRLF, Content-Disposition: form-data; name="id", CRLF CRLF,
                        // 5, CRLF.
                        foreach (var item in contents)
                        {
                            list.Add("--" + boundary + "\r\n");
                            list.Add(formdataTemplatePrefix + "=\"" + item.Key + "\"\r\n\r\n");
                            list.Add($"{item.Value}\r\n");
                        }
                        // All text parts are encoded together with encoding and written in one
                        // call, before any file part.
                        var formstr = string.Join("", list);
                        var formdataBytes = encoding.GetBytes(formstr);
                        stream.Write(formdataBytes, 0, formdataBytes.Length);
                    }

                    // Each pair holds a form field name and a file path. A file that fails to read
                    // or is empty produces no part at all, so the server simply receives fewer
                    // files.
                    if (files != null && files.Count() > 0)
                    {
                        foreach (var item in files)
                        {
                            var n = Path.GetFileNameWithoutExtension(item.Value);
                            var ext = Path.GetExtension(item.Value);
                            var contentType = DetectContentTypeByExt(Path.GetExtension(item.Value)) ?? HttpContentType.app_octet_stream;
                            byte[] data = ReadFile(item.Value);
                            if (data != null && data.Length > 0)
                            {
                                stream.Write(boundarybytes, 0, boundarybytes.Length);

                                // For example, key "img" with path "D:\p\1.KD" gives filename
                                // "1.jpg" and Content-Type image/jpeg. A path ending in "a.png"
                                // keeps its name and is typed application/octet-stream.
                                string header2 = formdataTemplatePrefix + "=\"" + item.Key + "\"; filename=\"" + n + FileExtentionFixed(ext ?? "") + "\"\r\nContent-Type: " + contentType + "\r\n\r\n";
                                // Only the part headers pass through encoding; the file bytes
                                // written next go out unchanged.
                                byte[] headerbytes = encoding.GetBytes(header2);

                                stream.Write(headerbytes, 0, headerbytes.Length);
                                stream.Write(data, 0, data.Length);
                                stream.Write(crlfbytes, 0, crlfbytes.Length);
                            }
                        }
                    }
                    //结尾
                    stream.Write(endbytes, 0, endbytes.Length);

                    // The response is requested inside the request-stream block, after the closing
                    // boundary has been written, and it is decoded as UTF-8 regardless of
                    // encoding.
                    using (var sr = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), Encoding.UTF8))
                    {
                        str = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("PostFormData异常:" + ex.Message + "," + url);
                (ex as WebException)?.Response?.Close();
            }
            return str;
        }

        /// <summary>
        /// Builds the same multipart body as PostFormData, but the file parts come from
        /// FormDataFile objects already in memory. There is no file reading, no .kd conversion and
        /// no typing by extension, and header values are converted with ToString. Returns the UTF-8
        /// response body, or null after logging any failure.
        /// </summary>
        public static string PostFormDataCore(string url, Dictionary<string, object> contents, IEnumerable<FormDataFile> files, Dictionary<string, object> header = null, Encoding encoding = null, int timeout = 100000)
        {
            string str = null;
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
            }
            try
            {
                string boundary = string.Format("----------------------------{0}", DateTime.Now.Ticks);
                byte[] boundarybytes = encoding.GetBytes("--" + boundary + "\r\n");
                byte[] endbytes = encoding.GetBytes("--" + boundary + "--\r\n");

                string formdataTemplatePrefix = "Content-Disposition: form-data; name";

                byte[] crlfbytes = encoding.GetBytes("\r\n");

                /*
                 * 设置参数
                 */
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "multipart/form-data; boundary=" + boundary;
                req.Accept = "*/*";
                req.KeepAlive = true;
                req.ServicePoint.Expect100Continue = false;
                req.UserAgent = "Mozilla-Firefox-Spider(Jarvok)";
                if (header != null && header.Any())
                {
                    foreach (var item in header)
                    {
                        req.Headers.Add(item.Key, item.Value?.ToString());
                    }
                }
                req.Timeout = timeout;
                var list = new List<string>();
                using (Stream stream = req.GetRequestStream())
                {
                    if (contents != null && contents.Count > 0)
                    {

                        foreach (var item in contents)
                        {
                            list.Add("--" + boundary + "\r\n");
                            list.Add(formdataTemplatePrefix + "=\"" + item.Key + "\"\r\n\r\n");
                            list.Add($"{item.Value}\r\n");
                        }
                        {
                            var formstr = string.Join("", list);
                            {
                                var formdataBytes = encoding.GetBytes(formstr);
                                stream.Write(formdataBytes, 0, formdataBytes.Length);
                            }
                        }
                    }

                    if (files != null && files.Count() > 0)
                    {
                        foreach (var item in files)
                        {
                            // A null ContentType falls back to application/octet-stream; an empty
                            // string is kept as it is.
                            var contentType = item.ContentType ?? HttpContentType.app_octet_stream;
                            byte[] data = item.Data;
                            // A file with null or empty Data is skipped entirely, and no boundary
                            // or header is written for it.
                            if (data != null && data.Length > 0)
                            {
                                stream.Write(boundarybytes, 0, boundarybytes.Length);

                                // For example, ParamName "doc", FileName "a.pdf" and ContentType
                                // "application/pdf" give Content-Disposition: form-data;
                                // name="doc"; filename="a.pdf", then the Content-Type line and a
                                // blank line before the bytes.
                                string header2 = formdataTemplatePrefix + "=\"" + item.ParamName + "\"; filename=\"" + item.FileName + "\"\r\nContent-Type: " + contentType + "\r\n\r\n";
                                byte[] headerbytes = encoding.GetBytes(header2);

                                stream.Write(headerbytes, 0, headerbytes.Length);
                                stream.Write(data, 0, data.Length);
                                stream.Write(crlfbytes, 0, crlfbytes.Length);
                            }
                        }
                    }
                    //结尾
                    stream.Write(endbytes, 0, endbytes.Length);

                    using (var sr = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), Encoding.UTF8))
                    {
                        str = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("PostFormData异常:" + ex.Message + "," + url);
                (ex as WebException)?.Response?.Close();
            }
            return str;
        }

        /// <summary>
        /// Copies the status code, the headers and the body decoded with encoding into a new
        /// HttpTextResponse, and never returns null. For a null webResp, or when reading fails (the
        /// failure is logged), the object comes back with whatever was filled so far, such as
        /// StatusCode set but Body null.
        /// </summary>
        public static HttpTextResponse ExtraceTextResponse(this HttpWebResponse webResp, Encoding encoding)
        {
            HttpTextResponse resp = new HttpTextResponse();
            try
            {
                if (webResp != null)
                {
                    resp.StatusCode = (int)webResp.StatusCode;
                    // Headers stays null when the response has no headers.
                    if (webResp.Headers.Count > 0)
                    {
                        var headers = new Dictionary<string, string>();
                        foreach (var key in webResp.Headers.AllKeys)
                        {
                            if (!headers.ContainsKey(key))
                            {
                                // Multiple values of one header are joined with ";", so values "x"
                                // and "y" become "x;y".
                                headers[key] = string.Join(";", webResp.Headers.GetValues(key));
                            }
                            else
                            {
                                LogHelper.Error("ExtraceResponse调试日志:WebHeaderCollection包含重复键,以前未遇到过这种情况");
                            }
                        }
                        resp.Headers = headers;
                    }
                    var stream = webResp.GetResponseStream();
                    using (var ms = new MemoryStream())
                    {
                        using (var sr = new StreamReader(stream, encoding))
                        {
                            // Reading to the end and disposing the reader closes the response
                            // stream.
                            resp.Body = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("提取Http返回值出错:" + ex.Message);
            }
            return resp;
        }

        /// <summary>
        /// Joins every public property as Name=Value with "&amp;", using each value's string form,
        /// so a null value gives "Name=". A null obj gives an empty string. For example, new { a =
        /// 1, b = "x" } yields "a=1&amp;b=x".
        /// </summary>
        public static string ToHttpParamString(this object obj)
        {
            IEnumerable<string> list = new List<string>();
            try
            {
                if (obj != null)
                {
                    list = obj.GetType().GetProperties().Select(x => string.Format("{0}={1}", x.Name, x.GetValue(obj)));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return string.Join("&", list);
        }
        /// <summary>
        /// 将对象属性转为字符串字典
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Dictionary<string, string> ToStringDictionary(this object obj)
        {
            // Keys are property names and values are their string form, with null becoming "". On
            // a reflection error the error is logged and the still-empty dictionary is returned,
            // never a partial one.
            var dic = new Dictionary<string, string>();
            if (obj != null)
            {
                try
                {
                    dic = obj.GetType().GetProperties().ToDictionary(x => x.Name, x => string.Format("{0}", x.GetValue(obj)));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            return dic;
        }
    }
}
