using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alvimex.Devices;
using Xunit;

namespace Alvimex.Tests.Devices
{
    /// <summary>
    /// Each test plays the device's peer on 127.0.0.1.
    /// </summary>
    public class DeviceTests
    {
        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");

        private static TcpListener Listen()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int Port(TcpListener listener) => ((IPEndPoint)listener.LocalEndpoint).Port;

        private static int FreeTcpPort()
        {
            var listener = Listen();
            int port = Port(listener);
            listener.Stop();
            return port;
        }

        private static byte[] Read(Socket socket, int count)
        {
            socket.ReceiveTimeout = 3000;
            var data = new byte[count];
            for (int got = 0; got < count;)
            {
                got += socket.Receive(data, got, count - got, SocketFlags.None);
            }
            return data;
        }

        private static async Task<T> Within3s<T>(Task<T> task)
        {
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(3000)));
            return await task;
        }

        private static string WaitCard(ICardReader reader, Action trigger)
        {
            var card = new TaskCompletionSource<string>();
            reader.CardReceived += (s, e) => card.TrySetResult(e.CardId);
            trigger();
            Assert.True(card.Task.Wait(3000), "no card raised");
            return card.Task.Result;
        }

        [Fact]
        public void CardReaderAsServerRaisesTheCardOfAFrameFromItsClient()
        {
            var reader = new JTCardReader { PortType = PortType.NetPort, IsServer = true, Port = FreeTcpPort() };
            try
            {
                Assert.True(reader.Connect().Success);
                using (var client = new TcpClient("127.0.0.1", reader.Port))
                {
                    byte[] frame = { 0x00, 0x00, 0x04, 0xDE, 0xAD, 0xBE, 0xEF, 0x00, 0xC4, 0xFF };
                    Assert.Equal("DEADBEEF", WaitCard(reader, () => client.GetStream().Write(frame, 0, frame.Length)));
                    reader.Disconnect();
                    client.Client.ReceiveTimeout = 3000;
                    Assert.Equal(0, client.Client.Receive(new byte[1]));
                }
            }
            finally
            {
                reader.Disconnect();
                reader.Dispose();
            }
        }

        [Fact]
        public void CardReaderAsClientAsksForTheCardAndChecksTheReplyCrc()
        {
            var listener = Listen();
            var reader = new KLCardReader { PortType = PortType.NetPort, IP = "127.0.0.1", Port = Port(listener) };
            try
            {
                Assert.True(reader.Connect().Success);
                using (Socket peer = listener.AcceptSocket())
                {
                    var cards = new List<string>();
                    reader.CardReceived += (s, e) => cards.Add(e.CardId);
                    reader.ReadCard();
                    Assert.Equal(new byte[] { 0x04, 0xFF, 0x01, 0x1B, 0xB4 }, Read(peer, 5));

                    peer.Send(new byte[] { 0x0B, 0x00, 0x01, 0x01, 0x01, 0x04, 0x12, 0x34, 0x56, 0x78, 0x00, 0x00 });
                    Thread.Sleep(300);
                    Assert.Empty(cards);

                    byte[] reply = { 0x0B, 0x00, 0x01, 0x01, 0x01, 0x04, 0xDE, 0xAD, 0xBE, 0xEF, 0x83, 0xAF };
                    Assert.Equal("DEADBEEF", WaitCard(reader, () => peer.Send(reply)));
                    // Before the peer hangs up: under Mono a socket closed by its receive thread still says Connected.
                    reader.Disconnect();
                }
            }
            finally
            {
                reader.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public void CardReaderServerReversesTheCardBytesWhenAsked()
        {
            var reader = new CardReaderServer { Port = FreeTcpPort(), IsReverse = true };
            try
            {
                reader.Connect();
                Assert.True(reader.IsConnected);
                using (var client = new TcpClient("127.0.0.1", reader.Port))
                {
                    byte[] card = { 0x01, 0x02, 0x03, 0xAB };
                    Assert.Equal("AB030201", WaitCard(reader, () => client.GetStream().Write(card, 0, card.Length)));
                }

                var firstListen = (Thread)typeof(CardReaderServer).GetField("_listenThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reader);
                reader.Connect();
                Assert.True(firstListen.Join(3000), "a reconnect leaves the first listen thread running");
            }
            finally
            {
                reader.Disconnect();
                reader.Dispose();
            }
        }

        [Fact]
        public async Task Kd8000LedSendsEachLineAsAFrameInTheEscapedColour()
        {
            var listener = Listen();
            var led = new KD8000Led { PortType = PortType.NetPort, IP = "127.0.0.1", Port = Port(listener) };
            try
            {
                Assert.True(led.Connect().Success);
                var sent = Task.Run(() => led.DisplayLines(new[] { "/@CRAB" }));
                using (Socket peer = listener.AcceptSocket())
                {
                    byte[] expected =
                    {
                        0x00, 0x64, 0xFF, 0xFF, 0x62, 0x15, 0x00, 0x00, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x03, 0x00,
                        0xFF, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02, 0x00, 0x41, 0x42, 0x90, 0x26
                    };
                    Assert.Equal(expected, Read(peer, expected.Length));
                    byte[] blankLines = Read(peer, 3 * 28);
                    Assert.Equal(new byte[] { 0x62, 0x14, 0x01 }, new[] { blankLines[4], blankLines[5], blankLines[6] });
                    Assert.True((await Within3s(sent)).Success);
                }
            }
            finally
            {
                led.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public async Task LqLedSendsTheScreenOverUdpAndSucceedsOnTheOkReply()
        {
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 8453)))
            {
                peer.Client.ReceiveTimeout = 3000;
                var led = new LQLed { IP = "127.0.0.1" };
                try
                {
                    var sent = Task.Run(() => led.DisplayLines(new[] { "A", "B" }));
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] frame = peer.Receive(ref from);
                    byte[] expected =
                    {
                        0x21, 0x21, 0x00, 0x00, 0x00, 0x00, 0x00, 0x12, 0x55, 0xAD, 0x00, 0x01, 0x00, 0x08,
                        0x10, 0x00, 0x00, 0x00, 0x06, 0x00, 0x41, 0x0A, 0x42, 0x0A, 0x0A, 0x0A
                    };
                    Assert.Equal(expected, frame);
                    peer.Send(new byte[] { 0x21, 0x21, 0x6F, 0x6B, 0x00 }, 5, from);
                    Assert.True((await Within3s(sent)).Success);
                }
                finally
                {
                    led.Dispose();
                }
            }
        }

        [Fact]
        public void NormalGatePulsesTheOpenOutputOfItsPlc()
        {
            var listener = Listen();
            var plc = new DordadorPlc { DeviceId = Guid.NewGuid().ToString(), PortType = PortType.NetPort, IP = "127.0.0.1", Port = Port(listener) };
            var gate = new NormalGate { PortDeviceId = plc.DeviceId, OpenDOIndex = 3 };
            try
            {
                Assert.True(plc.Connect().Success);
                using (Socket peer = listener.AcceptSocket())
                {
                    gate.OpenGate();
                    byte[] first = Read(peer, 2);
                    Assert.Equal(new byte[] { 0x00, 0x08 }, first);
                    Thread.Sleep(100);
                    var rest = new byte[64];
                    int count = peer.Available > 0 ? peer.Receive(rest) : 0;
                    Assert.True(count > 0 && count % 2 == 0);
                    Assert.All(rest.Take(count).Select((b, i) => (b, i)), x => Assert.Equal(x.i % 2 == 0 ? 0x00 : 0x08, x.b));
                    // Switching the output off sends its bit cleared.
                    plc.SetDigitalOuput(3, false);
                    Assert.Equal(new byte[] { 0x00, 0x00 }, Read(peer, 2));
                    plc.Disconnect();
                }
            }
            finally
            {
                plc.Dispose();
                gate.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public async Task NetSpeakerSendsTheTextPlayCommandInGbk()
        {
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                peer.Client.ReceiveTimeout = 3000;
                var speaker = new NetSpeaker { IP = "127.0.0.1", Port = ((IPEndPoint)peer.Client.LocalEndPoint).Port, CallNumber = "8", VoiceSpeed = 5 };
                try
                {
                    var spoken = Task.Run(() =>
                    {
                        speaker.Speak("欢迎光临");
                        return true;
                    });
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    Assert.Equal("TEXT_PLAY;SAPP,1234;8;[s5]欢迎光临;", Gbk.GetString(peer.Receive(ref from)));
                    peer.Send(new byte[] { 1 }, 1, from);
                    Assert.True(await Within3s(spoken));
                    // The speaker's socket is closed once the reply is in: no UDP socket keeps its port.
                    Assert.DoesNotContain(System.IO.File.ReadAllLines("/proc/net/udp").Skip(1),
                        line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1].EndsWith(":" + from.Port.ToString("X4")));
                }
                finally
                {
                    speaker.Dispose();
                }
            }
        }

        [Fact]
        public void UdpBroadcastClosesItsSocketWhenNoMoreRepliesCome()
        {
            var broadcast = typeof(NetSpeaker).Assembly.GetType("Alvimex.Devices.UdpHelper").GetMethod("Broadcast");
            int UdpSockets() => System.IO.File.ReadAllLines("/proc/net/udp").Length;
            int before = UdpSockets();
            broadcast.Invoke(null, new object[] { 9, new byte[] { 1 }, 100 });
            Assert.Equal(before, UdpSockets());
        }

        [Fact]
        public void HikCameraReportsThatTheDeviceCannotBeReached()
        {
            var camera = DeviceFactory.Instance.CreateSnapCamera("海康");
            camera.IP = "127.0.0.1";
            camera.Port = FreeTcpPort();
            camera.UserName = "admin";
            camera.Password = "12345";
            try
            {
                ActionResult login = camera.Connect();
                Assert.False(login.Success);
                Assert.Contains(HikLastError.NET_DVR_NETWORK_FAIL_CONNECT.ToString(), login.Message);
                Assert.Null(camera.Capture());
                Assert.Equal("未登录", camera.Preview(IntPtr.Zero).Message);
            }
            finally
            {
                camera.Dispose();
            }
        }

        [Fact]
        public void TransferOnAPlateCameraTakesOnlyItsOwnChannel()
        {
            var camera = (KDCamera)DeviceFactory.Instance.CreatePlateCamera("科达");
            Transceiver Transfer(int index) => TransceiverFactory.CreateTransceiver(
                new TransceiverArgs { TransceiverType = TransceiverType.Transfer, PortDevice = camera, PortIndex = index });
            Transceiver rs485 = Transfer(0), rs232 = Transfer(1), other = Transfer(2);
            IntPtr data = Marshal.AllocHGlobal(2);
            try
            {
                Marshal.Copy(new byte[] { 7, 8 }, 0, data, 2);
                foreach (var transfer in new[] { rs485, rs232, other }) transfer.Connect();
                camera.SDK_OnSerialPortRS232(IntPtr.Zero, "127.0.0.1", data, 2);
                Assert.Equal(new byte[] { 7, 8 }, rs232.LastReceivedData);
                Assert.Null(rs485.LastReceivedData);
                Assert.Null(other.LastReceivedData);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
                camera.Dispose();
            }
        }

        [Fact]
        public void DeviceFactoryBuildsEveryModelTheLanesLoad()
        {
            var f = DeviceFactory.Instance;
            var devices = new List<(object device, Type type)>
            {
                (f.CreateSnapCamera("海康"), typeof(HikSnapCamera)),
                (f.CreateSnapCamera("海康威视"), typeof(HikSnapCamera)),
                (f.CreateSnapCamera("大华"), typeof(DahuaSnapCamera)),
                (f.CreatePlateCamera("科达"), typeof(KDCamera)),
                (f.CreatePlateCamera("海康"), typeof(HikPlateCamera)),
                (f.CreatePlateCamera("臻识"), typeof(VzPlateCamera)),
                (f.CreatePlateCamera("大华"), typeof(DahuaPlateCamera)),
                (f.CreatePlc("科达"), typeof(DordadorPlc)),
                (f.CreateLED("科达8000"), typeof(KD8000Led)),
                (f.CreateLED("灵信"), typeof(LSLed)),
                (f.CreateLED("龙旗"), typeof(LQLed)),
                (f.CreateLED("海康"), typeof(HikLed)),
                (f.CreateLED("海康威视"), typeof(HikLed)),
                (f.CreateSpeaker(null), typeof(NetSpeaker)),
                (f.CreateCardReader("KDSERVER"), typeof(CardReaderServer)),
                (f.CreateCardReader("KDJT"), typeof(JTCardReader)),
                (f.CreateCardReader("KDKL"), typeof(KLCardReader)),
                (f.CreateCardReader("KDLTX"), typeof(LTXCardReader)),
            };
            foreach (var (device, type) in devices)
            {
                Assert.IsType(type, device);
                ((IDisposable)device).Dispose();
            }
        }
    }
}
