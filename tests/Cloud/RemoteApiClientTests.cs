using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Guard;
using Platform;
using Xunit;

namespace Alvimex.Tests.Cloud
{
    public class RemoteApiClientTests
    {
        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port. The listener is stopped at
        /// once so that PlatformServer can bind the same port.
        /// </summary>
        private static PlatformServer StartPlatform(string dir)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var platform = new PlatformServer(dir);
            platform.Start(port);
            // DordadorDomain is a process-wide setting, so every later RemoteApiClient.Instance
            // call in this run goes to this platform until another test sets it again.
            AppOption.Instance.DordadorDomain = $"http://127.0.0.1:{port}/";
            return platform;
        }

        [Fact]
        public void UploadLandsOnThePlatformAndTheLookupAnswersFromIt()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var platform = StartPlatform(dir);
            try
            {
                var api = RemoteApiClient.Instance;
                var picture = new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
                var para = new Dictionary<string, dynamic> { ["station_id"] = "S1", ["num"] = "20240315001", ["station_ip"] = "in1,out1", ["plate_number"] = "粤B12345", ["type"] = 2 };
                var files = new List<HttpHelper.FormDataFile>
                {
                    new HttpHelper.FormDataFile { ParamName = "file", ContentType = HttpContentType.multipart_form_data, FileName = "p1.jpg", Data = picture }
                };

                Assert.Equal(0, api.UploadFormData(para, files).code);
                // The platform stores each upload under its "num" value as the folder and the file
                // name as given, e.g. 20240315001/p1.jpg.
                Assert.Equal(picture, File.ReadAllBytes(Path.Combine(dir, "20240315001", "p1.jpg")));

                // read as the gate-permission poll reads it
                var res = api.LookupRecord("S1", "粤B12345");
                // The lookup gives a DordadorList. Each entry maps station_ip to the title,
                // plate_number to the subtitle and type to the code.
                var found = res.data.ToString().DeserializeObject<RemoteApiClient.DordadorList<LabelInfo>>().list.Single();
                Assert.Equal(("in1,out1", "粤B12345", 2), (found.GetTitle(), found.GetSubtitle(), found.GetCode()));
                // A station with no record gives an empty list, not null.
                Assert.Empty(api.LookupRecord("S2", "粤B12345").data.ToString().DeserializeObject<RemoteApiClient.DordadorList<object>>().list);

                // Once the platform is stopped, UploadFormData gives null rather than throwing,
                // and callers must treat null as "not sent".
                platform.Stop();
                Assert.Null(api.UploadFormData(para, files)); // unreachable: the record stays for a later run
            }
            finally
            {
                // Stop runs here a second time after the test's own call, so the test relies on
                // Stop accepting a repeat.
                platform.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SettingsForm2FindsARegisteredStationByName()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var platform = StartPlatform(dir);
            try
            {
                // This registers "东门站" with id 12. The form's search by the partial name "东门" must
                // fill in both the full name and the id.
                Assert.Equal(0, RemoteApiClient.Instance.SubmitFullReport("pc1", "", "东门站", "12", "code", "", "chk", "u1").code);
                using (var form = new SettingsForm2())
                {
                    form.Show();
                    // DoEvents runs the form's pending load and layout messages before its
                    // controls are looked up.
                    Application.DoEvents();
                    var name = form.Controls.Find("txtDepartName", true)[0];
                    name.Text = "东门";
                    ((Button)form.Controls.Find("cmdDepartName", true)[0]).PerformClick();
                    Assert.Equal("东门站", name.Text);
                    Assert.Equal("12", form.Controls.Find("txtStationId", true)[0].Text);
                }
            }
            finally
            {
                platform.Stop();
            }
        }
    }
}
