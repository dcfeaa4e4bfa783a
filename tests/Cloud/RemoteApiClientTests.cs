using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Alvimex.Comm;
using Alvimex.Guard;
using Platform;
using Xunit;

namespace Alvimex.Tests.Cloud
{
    public class RemoteApiClientTests
    {
        [Fact]
        public void UploadLandsOnThePlatformAndTheLookupAnswersFromIt()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var platform = new PlatformServer(dir);
            platform.Start(port);
            try
            {
                AppOption.Instance.DordadorDomain = $"http://127.0.0.1:{port}/";
                var api = RemoteApiClient.Instance;
                var picture = new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
                var para = new Dictionary<string, dynamic> { ["station_id"] = "S1", ["num"] = "20240315001", ["plate_number"] = "粤B12345", ["type"] = 1 };
                var files = new List<HttpHelper.FormDataFile>
                {
                    new HttpHelper.FormDataFile { ParamName = "file", ContentType = HttpContentType.multipart_form_data, FileName = "p1.jpg", Data = picture }
                };

                Assert.Equal(0, api.UploadFormData(para, files).code);
                Assert.Equal(picture, File.ReadAllBytes(Path.Combine(dir, "20240315001", "p1.jpg")));

                var res = api.LookupRecord("S1", "粤B12345");
                var found = res.data.ToString().DeserializeObject<RemoteApiClient.DordadorList<Dictionary<string, string>>>().list;
                Assert.Equal("20240315001", found.Single()["num"]);
                Assert.Empty(api.LookupRecord("S2", "粤B12345").data.ToString().DeserializeObject<RemoteApiClient.DordadorList<object>>().list);

                platform.Stop();
                Assert.Null(api.UploadFormData(para, files)); // unreachable: the record stays for a later run
            }
            finally
            {
                platform.Stop();
                Directory.Delete(dir, true);
            }
        }
    }
}
