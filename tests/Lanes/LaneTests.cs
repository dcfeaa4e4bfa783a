using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;
using Alvimex.Guard;
using Xunit;
using ActionResult = Alvimex.Devices.ActionResult;

namespace Alvimex.Tests.Lanes
{
    /// <summary>
    /// Lanes whose devices DeviceFactory creates from records, loaded the way LoadDevices loads
    /// them; the test plays each device's peer on 127.0.0.1. LoadDevices itself, and every record a
    /// lane reads or writes, stop at the database: DataAccess2's ini path is hidden text.
    /// </summary>
    public class LaneTests
    {
        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");

        /// <summary>
        /// Port 0 lets the OS pick a free loopback port, and Port reads back the one chosen, so no
        /// fixed port is needed.
        /// </summary>
        private static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        /// <summary>
        /// Depth-first, each control before its children, so buttons inside nested panels are found
        /// too.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static int Port(TcpListener listener) => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// PassageId matches the lane's "01" and SpecialProperty is an empty JSON object; port 0 is
        /// passed for devices never connected to a peer.
        /// </summary>
        private static DeviceEntity Record(DeviceType type, int port, InOutDirection direction = InOutDirection.None) => new DeviceEntity
        {
            DeviceId = Guid.NewGuid().ToString(), DeviceName = type.ToString(), DeviceType = type.ToString(), PassageId = "01",
            Direction = (int)direction, PortType = PortType.NetPort.ToString(), IP = "127.0.0.1", Port = port, SpecialProperty = "{}"
        };

        /// <summary>
        /// Every message topic the lane raises is queued in log, which WaitLog searches by prefix.
        /// </summary>
        private static LaneDevice Lane(ConcurrentQueue<string> log)
        {
            var lane = new LaneDevice();
            lane.SetPassageId("01");
            lane.SetPassageName("入口1");
            lane.AddMessageHandler(new EventHandler<MqttMessageEventArgs>((s, e) => log.Enqueue(e.Topic)));
            return lane;
        }

        /// <summary>
        /// Devices are disposed and the list emptied so no socket stays open into the next test.
        /// </summary>
        private static void Close(LaneDevice lane)
        {
            foreach (var device in lane.GetDevices().OfType<Device>())
            {
                device.Dispose();
            }
            lane.GetDevices().Clear();
        }

        /// <summary>
        /// Reaches private members by name. A renamed method makes GetMethod return null, and an
        /// exception thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Invoke(LaneDevice lane, string method, params object[] args)
        {
            typeof(LaneDevice).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lane, args);
        }

        /// <summary>
        /// The text lines a KD8000 LED peer receives until one equals last.
        /// </summary>
        private static List<string> LedLinesUntil(Socket peer, string last)
        {
            // Without a timeout a missing line would hang the test instead of failing it.
            peer.ReceiveTimeout = 5000;
            var lines = new List<string>();
            while (!lines.Contains(last))
            {
                // The body length is the sixth header byte plus two. Only frames whose fifth byte
                // is 0x62 are kept; their text is body[17] bytes long and starts at body[19].
                byte[] head = Read(peer, 6);
                byte[] body = Read(peer, head[5] + 2);
                if (head[4] == 0x62)
                    lines.Add(Gbk.GetString(body, 19, body[17]));
            }
            return lines;
        }

        private static byte[] Read(Socket socket, int count)
        {
            var data = new byte[count];
            // Receive may return fewer bytes than asked, so it loops until count bytes are in; a
            // ReceiveTimeout on the socket turns a silent peer into a SocketException.
            for (int got = 0; got < count;)
            {
                got += socket.Receive(data, got, count - got, SocketFlags.None);
            }
            return data;
        }

        private static string WaitLog(ConcurrentQueue<string> log, string start)
        {
            // Polls for up to 5 seconds (50 × 100 ms); the timeout message lists everything logged
            // so far.
            for (int i = 0; i < 50; i++)
            {
                string found = log.FirstOrDefault(m => m.StartsWith(start));
                if (found != null) return found;
                Thread.Sleep(100);
            }
            throw new TimeoutException(start + " not logged: " + string.Join(" | ", log));
        }

        [Fact]
        public void ReleasedVehiclePulsesTheGateOutputOfThePlcAndShowsThePlateOnTheLed()
        {
            var plcPeer = Listen();
            var ledPeer = Listen();
            var lane = Lane(new ConcurrentQueue<string>());
            var option = AppOption.Instance;
            var tips = GuardTips.GetInstance();
            // These are process-wide singletons, so the old values are kept and restored in
            // finally.
            string company = option.CompanyName, standby = tips.EntryStandbyTip;
            try
            {
                option.CompanyName = "科达物流";
                tips.EntryStandbyTip = string.Empty;
                lane.RefreshDevices();
                Plc plc = DeviceFactory.Instance.CreatePlc("科达");
                var plcRecord = Record(DeviceType.PLC, Port(plcPeer));
                DeviceExtensions.LoadDataPort(plc, plcRecord);
                var gate = new NormalGate();
                var gateRecord = Record(DeviceType.Gate, 0, InOutDirection.Entry);
                // The gate has no port of its own; it is driven through output 3 of the PLC whose
                // record id it names.
                gateRecord.PortDevice = plcRecord.DeviceId;
                gateRecord.PortIndex = 3;
                DeviceExtensions.LoadNormalGate(gate, gateRecord);
                Led led = DeviceFactory.Instance.CreateLED("科达8000");
                DeviceExtensions.LoadLed(led, Record(DeviceType.Led, Port(ledPeer), InOutDirection.Entry));
                lane.GetDevices().AddRange(new IDevice[] { plc, gate, led });
                plc.Connect();
                led.Connect();
                // Connect has already dialled the listeners, so each AcceptSocket returns that
                // device's connection.
                using (Socket plcSocket = plcPeer.AcceptSocket())
                using (Socket ledSocket = ledPeer.AcceptSocket())
                {
                    PassageSession session = lane.GetInRecord();
                    session.SetDeviceCode("粤B12345");
                    // SaveGuardRecord releases the vehicle only after the record is saved, which
                    // stops at the database here, so the release is called as it would call it.
                    Invoke(lane, "ReleaseVehicle", session);

                    plcSocket.ReceiveTimeout = 3000;
                    // The two bytes follow from PortIndex 3 on the gate record; the monitor test,
                    // with PortIndex 2, expects 00 04.
                    Assert.Equal(new byte[] { 0x00, 0x08 }, Read(plcSocket, 2));
                    var lines = LedLinesUntil(ledSocket, "科达物流");
                    // Lines shown before the plate are skipped; from the plate on, the order must
                    // match exactly, ending with the company name.
                    Assert.Equal(new[] { "粤B12345", "车比对成功", "抬杆启动！", "科达物流" }, lines.Skip(lines.IndexOf("粤B12345")));
                }
            }
            finally
            {
                option.CompanyName = company;
                tips.EntryStandbyTip = standby;
                Close(lane);
                plcPeer.Stop();
                ledPeer.Stop();
            }
        }

        [Fact]
        public void SessionIsResetWithTheStandbyTipAndAReleasedOneIsDroppedAfterProcessResetSeconds()
        {
            var ledPeer = Listen();
            var log = new ConcurrentQueue<string>();
            var lane = Lane(log);
            var option = AppOption.Instance;
            var tips = GuardTips.GetInstance();
            string company = option.CompanyName, standby = tips.EntryStandbyTip;
            int resetSeconds = option.ProcessResetSeconds;
            try
            {
                option.CompanyName = "科达物流";
                // One second keeps the wait for the released session to be dropped short.
                option.ProcessResetSeconds = 1;
                // The placeholders are replaced by the passage name and the company name, giving
                // the two lines asserted below.
                tips.EntryStandbyTip = "[PassageName]<br/>[CompanyName]";
                lane.RefreshDevices();
                Led led = DeviceFactory.Instance.CreateLED("科达8000");
                DeviceExtensions.LoadLed(led, Record(DeviceType.Led, Port(ledPeer), InOutDirection.Entry));
                lane.GetDevices().Add(led);
                led.Connect();
                using (Socket ledSocket = ledPeer.AcceptSocket())
                {
                    lane.ClearPassage(InOutDirection.Entry);
                    Assert.Equal(new[] { "入口1", "科达物流" }, LedLinesUntil(ledSocket, "科达物流").Take(2));
                    PassageSession session = lane.GetInRecord();
                    Assert.True(SpinWait.SpinUntil(() => session.GetEndTime() > DateTime.Now.AddMinutes(4), 1000));
                    // Lets pending LED output arrive and drains it, so the later read sees only
                    // lines sent after the release.
                    Thread.Sleep(300);
                    while (ledSocket.Available > 0) ledSocket.Receive(new byte[ledSocket.Available]);

                    session.SetEnabled(false);
                    // BeginTime is set to now so the check below can measure the reset delay from
                    // it.
                    session.BeginTime = DateTime.Now;
                    session.SetReleased(true);
                    // Moving on to the business step stops at the database, yet the lane keeps the
                    // same session.
                    Assert.Contains("EntranceGuardInfoRepository", WaitLog(log, "过渡到业务环节出错"));
                    Assert.Same(session, lane.GetInRecord());

                    Assert.True(SpinWait.SpinUntil(() => lane.GetInRecord() != session, 3000));
                    // The drop must not come before ProcessResetSeconds, here 1 s, has passed
                    // since BeginTime.
                    Assert.True(DateTime.Now - session.BeginTime >= TimeSpan.FromSeconds(1));
                    // The standby tip returns to the LED once the session is replaced.
                    Assert.Equal("入口1", LedLinesUntil(ledSocket, "入口1").Last());
                }
            }
            finally
            {
                option.CompanyName = company;
                option.ProcessResetSeconds = resetSeconds;
                tips.EntryStandbyTip = standby;
                Close(lane);
                ledPeer.Stop();
            }
        }

        [Fact]
        public void PlateFromAnExitCameraActivatesTheExitSessionThenStopsAtTheDayLog()
        {
            var log = new ConcurrentQueue<string>();
            var lane = Lane(log);
            Camera camera = DeviceFactory.Instance.CreatePlateCamera("臻识");
            try
            {
                DeviceExtensions.LoadCamera(camera, Record(DeviceType.PlateCamera, 0, InOutDirection.Exit));
                lane.GetDevices().Add(camera);
                Invoke(lane, "OnPlateReceived", camera, new PlateInfo { Plate = "粤B12345" });

                // An exit camera must activate only the exit session; the entry session stays
                // inactive.
                Assert.Same(lane.GetOutRecord(), lane.GetActiveOutRecord());
                Assert.Null(lane.GetActiveInRecord());
                Assert.Contains("DayLogStore", WaitLog(log, "处理车牌识别事件失败"));
            }
            finally
            {
                Close(lane);
            }
        }

        [Fact]
        public void CardFromTheReadersClientReachesTheLaneWhichStopsAtTheCardBindings()
        {
            var lane = Lane(new ConcurrentQueue<string>());
            // Takes a free port and releases it so the reader, set up as a server, can listen on
            // it.
            var free = Listen();
            int port = Port(free);
            free.Stop();
            ICardReader reader = DeviceFactory.Instance.CreateCardReader("KDJT");
            var config = NLog.LogManager.Configuration;
            var errors = new NLog.Targets.MemoryTarget { Layout = "${message}" };
            // Error logs are captured in memory; the previous configuration is restored in
            // finally.
            NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(errors, NLog.LogLevel.Error);
            try
            {
                var record = Record(DeviceType.CardReader, port);
                record.IsServer = true;
                DeviceExtensions.LoadCardReader(reader, record);
                lane.GetDevices().Add(reader);
                // The lane's private handler is bound by name, as the lane would wire it.
                reader.CardReceived += (EventHandler<CardEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<CardEventArgs>), lane, "OnCardReceived");
                Assert.True(reader.Connect().Success);
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    byte[] frame = { 0x00, 0x00, 0x04, 0xDE, 0xAD, 0xBE, 0xEF, 0x00, 0xC4, 0xFF };
                    client.GetStream().Write(frame, 0, frame.Length);
                    // ConfigDB, which maps cards to plates, is initialised as the handler starts.
                    Assert.True(SpinWait.SpinUntil(() => errors.Logs.Any(m => m.StartsWith("卡号接收事件处理异常") && m.Contains("ConfigDB")), 3000));
                    // The card never reaches a session because the handler fails first.
                    Assert.Null(lane.GetActiveInRecord());
                }
            }
            finally
            {
                NLog.LogManager.Configuration = config;
                Close(lane);
            }
        }

        private sealed class PreviewCamera : Camera
        {
            /// <summary>
            /// Records the isSubStream flag of every Preview call.
            /// </summary>
            public readonly ConcurrentQueue<bool> SubStream = new ConcurrentQueue<bool>();
            public override bool IsSinglePreview => false;
            public override ActionResult Connect() => new ActionResult("", true);
            public override ActionResult Disconnect() => new ActionResult("", true);
            public override byte[] Capture() => null;
            public override ActionResult Preview(IntPtr hWnd, bool isSubStream = true)
            {
                SubStream.Enqueue(isSubStream);
                return new ActionResult("", true);
            }
            public override ActionResult StopPreview(object handle) => new ActionResult("", true);
        }

        [Fact]
        public void MonitorPanelPreviewsByTheStoredStreamAndOpensTheGateUnlessAHandlerCancels()
        {
            var plcPeer = Listen();
            var lane = Lane(new ConcurrentQueue<string>());
            try
            {
                Plc plc = DeviceFactory.Instance.CreatePlc("科达");
                var plcRecord = Record(DeviceType.PLC, Port(plcPeer));
                DeviceExtensions.LoadDataPort(plc, plcRecord);
                var gate = new NormalGate();
                var gateRecord = Record(DeviceType.Gate, 0);
                gateRecord.PortDevice = plcRecord.DeviceId;
                gateRecord.PortIndex = 2;
                DeviceExtensions.LoadNormalGate(gate, gateRecord);
                var camera = new PreviewCamera();
                lane.GetDevices().AddRange(new IDevice[] { plc, gate, camera });
                plc.Connect();
                using (Socket plcSocket = plcPeer.AcceptSocket())
                using (var form = new Form())
                {
                    var panel = new DeviceMonitorPanel();
                    form.Controls.Add(panel);
                    form.Show();
                    panel.SetLane(lane);
                    panel.SetActive(false);
                    panel.RebuildControls();
                    Assert.True(SpinWait.SpinUntil(() => camera.SubStream.Count > 0, 3000));
                    // Exactly one preview is expected, on the main stream.
                    Assert.Equal(new[] { false }, camera.SubStream);

                    bool cancel = true;
                    var opening = new List<Gate>();
                    panel.AddGateHandler((s, e) => { opening.Add(e.GetGate()); e.Cancel = cancel; });
                    // The open button for a gate carries that gate in its Tag.
                    Button open = All(panel).OfType<Button>().First(b => b.Tag == gate);
                    open.PerformClick();
                    plcSocket.ReceiveTimeout = 500;
                    // A cancelled open must send nothing; the 500 ms timeout makes Receive throw
                    // instead.
                    Assert.Throws<SocketException>(() => Read(plcSocket, 1));
                    cancel = false;
                    open.PerformClick();
                    plcSocket.ReceiveTimeout = 3000;
                    Assert.Equal(new byte[] { 0x00, 0x04 }, Read(plcSocket, 2));
                    // The handler runs on both clicks, cancelled or not.
                    Assert.Equal(new Gate[] { gate, gate }, opening);
                }
            }
            finally
            {
                Close(lane);
                plcPeer.Stop();
            }
        }
    }
}
