// Stand-in for the cloud platform at DordadorDomain that RemoteApiClient talks to: it keeps the
// uploaded records, their files and the station registrations, and answers lookups from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace Platform
{
    /// <summary>
    /// Answers multipart form POSTs on 127.0.0.1 with JSON {code, msg, data}, one request at a
    /// time. Uploaded files are saved as dataDir/num/file name.
    /// </summary>
    public sealed class PlatformServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;
        private readonly List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> images = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> registrations = new List<Dictionary<string, string>>();
        private readonly Dictionary<string, int> departments = new Dictionary<string, int>();

        public PlatformServer(string dataDir)
        {
            this.dataDir = dataDir;
        }

        public void Start(int port)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    Answer(ctx);
                }
                catch (Exception ex)
                {
                    Reply(ctx, 500, ex.Message, null);
                }
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            var files = new List<KeyValuePair<string, byte[]>>();
            var f = ReadForm(ctx.Request, files);
            switch (ctx.Request.Url.AbsolutePath)
            {
                case "/api/record/upload":
                    Keep(records, f, files);
                    Reply(ctx, 0, "ok", null);
                    break;
                case "/api/image/upload":
                    Keep(images, f, files);
                    Reply(ctx, 0, "ok", null);
                    break;
                case "/api/record/lookup":
                    var list = records.Where(r => V(r, "station_id") == V(f, "station_id") && V(r, "plate_number") == V(f, "plate_number")).Reverse();
                    Reply(ctx, 0, "ok", new { list });
                    break;
                case "/api/department/search":
                    var depts = departments.Where(d => d.Key.Contains(V(f, "dept_name"))).Select(d => new { deptName = d.Key, id = d.Value });
                    Reply(ctx, 0, "ok", new { list = depts });
                    break;
                case "/api/user/fetch":
                    var user = registrations.LastOrDefault(r => V(r, "check_code") == V(f, "check_code"));
                    if (user == null)
                        Reply(ctx, 1, "校验编码不存在", null);
                    else
                        Reply(ctx, 0, $"校验编码 {V(user, "check_code")}: 用户 {V(user, "user_id")}, 站点 {V(user, "dept_name")}", user);
                    break;
                case "/api/report/submit":
                    var reg = registrations.LastOrDefault(r => V(r, "computer_id") == V(f, "computer_id") && V(r, "soft_code") == V(f, "soft_code"));
                    if (reg == null)
                        Reply(ctx, 1, "电脑终端未注册", null);
                    else
                        Reply(ctx, 0, "ok", V(reg, "reg_code"));
                    break;
                case "/api/report/submit-full":
                    registrations.Add(f);
                    if (!departments.ContainsKey(V(f, "dept_name")))
                    {
                        departments[V(f, "dept_name")] = int.TryParse(V(f, "dept_id"), out int id) ? id : departments.Values.DefaultIfEmpty().Max() + 1;
                    }
                    Reply(ctx, 0, "ok", V(f, "reg_code"));
                    break;
                default:
                    ctx.Response.StatusCode = 404;
                    Reply(ctx, 404, "no such path", null);
                    break;
            }
        }

        private void Keep(List<Dictionary<string, string>> into, Dictionary<string, string> fields, List<KeyValuePair<string, byte[]>> files)
        {
            into.Add(fields);
            var dir = Path.Combine(dataDir, V(fields, "num"));
            Directory.CreateDirectory(dir);
            foreach (var file in files)
            {
                File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(file.Key)), file.Value);
            }
        }

        private static void Reply(HttpListenerContext ctx, int code, string msg, object data)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { code, msg, data }));
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Splits a multipart/form-data body: fields by name, file
        /// parts as (file name, bytes).
        /// </summary>
        private static Dictionary<string, string> ReadForm(HttpListenerRequest request, List<KeyValuePair<string, byte[]>> files)
        {
            var fields = new Dictionary<string, string>();
            var body = new MemoryStream();
            body.Write(new byte[] { 13, 10 }, 0, 2);
            request.InputStream.CopyTo(body);
            var bytes = body.ToArray();
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=(.+)").Groups[1].Value;
            var delimiter = Encoding.UTF8.GetBytes("\r\n--" + boundary);
            int at = IndexOf(bytes, delimiter, 0);
            while (boundary != "" && at >= 0 && bytes[at + delimiter.Length] != '-')
            {
                int start = at + delimiter.Length + 2;
                int next = IndexOf(bytes, delimiter, start);
                int headerEnd = IndexOf(bytes, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (next < 0 || headerEnd < 0)
                {
                    break;
                }
                var headers = Encoding.UTF8.GetString(bytes, start, headerEnd - start);
                var content = bytes.Skip(headerEnd + 4).Take(next - headerEnd - 4).ToArray();
                var fileName = Regex.Match(headers, "filename=\"([^\"]*)\"");
                if (fileName.Success)
                    files.Add(new KeyValuePair<string, byte[]>(fileName.Groups[1].Value, content));
                else
                    fields[Regex.Match(headers, "\\bname=\"([^\"]*)\"").Groups[1].Value] = Encoding.UTF8.GetString(content);
                at = next;
            }
            return fields;
        }

        private static string V(Dictionary<string, string> fields, string name)
        {
            return fields.TryGetValue(name, out string value) ? value : "";
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
