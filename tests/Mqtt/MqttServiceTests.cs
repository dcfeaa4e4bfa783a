using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alvimex.Guard;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace Alvimex.Tests.Mqtt
{
    public class MqttServiceTests
    {
        /// <summary>
        /// The port is released again so the broker can bind it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static byte[] Packet(byte header, params byte[][] parts)
        {
            var body = new MemoryStream();
            foreach (var part in parts) body.Write(part, 0, part.Length);
            var packet = new MemoryStream();
            packet.WriteByte(header);
            // The remaining length is written as one byte, which MQTT reads correctly only for
            // bodies under 128 bytes.
            packet.WriteByte((byte)body.Length);
            body.WriteTo(packet);
            return packet.ToArray();
        }

        private static byte[] Str(string s) => Packet(0, Encoding.UTF8.GetBytes(s)); // 00 len bytes

        // A second connection publishes at QoS 1 and waits for the broker's PUBACK.
        private static void Publish(int port, string topic, string payload)
        {
            using (var tcp = new TcpClient("127.0.0.1", port))
            {
                var s = tcp.GetStream();
                // CONNECT with protocol level 4 (MQTT 3.1.1), clean-session flag 2 and a 60 s
                // keep-alive; the 4-byte reply is the CONNACK.
                var connect = Packet(0x10, Str("MQTT"), new byte[] { 4, 2, 0, 60 }, Str("pub"));
                s.Write(connect, 0, connect.Length);
                var ack = new byte[4];
                Assert.Equal(4, s.Read(ack, 0, 4));
                // 0x32 is PUBLISH at QoS 1, which needs the packet id 00 01 and is answered by a
                // 4-byte PUBACK starting 0x40.
                var publish = Packet(0x32, Str(topic), new byte[] { 0, 1 }, Encoding.UTF8.GetBytes(payload));
                s.Write(publish, 0, publish.Length);
                Assert.Equal(4, s.Read(ack, 0, 4));
                Assert.Equal(0x40, ack[0]);
            }
        }

        private static Process StartBroker(int port)
        {
            // Polls up to 50 × 40 ms for the broker's port to accept; the process is returned even
            // if it never does.
            var broker = Process.Start(new ProcessStartInfo("mosquitto", $"-p {port}") { UseShellExecute = false, RedirectStandardError = true });
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(40); }
            }
            return broker;
        }

        [Fact]
        public void SubscribesOnConnectAndHandsOnPublishedMessages()
        {
            int port = FreePort();
            using (var broker = StartBroker(port))
            {
                try
                {
                    const string topic = "station/devices/1/laneNum/1/remote/beatCacheMessage";
                    var mqtt = MqttService.GetInstance();
                    var received = new ManualResetEventSlim();
                    string gotTopic = null, gotPayload = null;
                    int removedCalls = 0;
                    // The subscription is made from the connected handler; the assertion after
                    // Connect expects it in place by then.
                    EventHandler onConnected = (s, e) => mqtt.Subscribe(topic);
                    EventHandler<MessageEventArgs> onMessage = (s, e) =>
                    {
                        gotTopic = e.GetTopic();
                        gotPayload = Encoding.UTF8.GetString(e.GetPayload());
                        received.Set();
                    };
                    EventHandler<MessageEventArgs> removed = (s, e) => removedCalls++;
                    mqtt.SetServer("127.0.0.1");
                    mqtt.SetPort(port);
                    mqtt.SetUsername("");
                    mqtt.SetPassword("");
                    mqtt.AddConnectedHandler(onConnected);
                    mqtt.AddMessageReceivedHandler(removed);
                    mqtt.AddMessageReceivedHandler(onMessage);
                    // A handler added and then removed must never be called.
                    mqtt.RemoveMessageReceivedHandler(removed);
                    try
                    {
                        mqtt.Connect();
                        Assert.Equal(new[] { topic }, mqtt.GetSubscriptions());

                        Publish(port, topic, "{\"type\":\"remoteOpen\"}");
                        Assert.True(received.Wait(2000));
                        Assert.Equal(topic, gotTopic);
                        Assert.Equal("{\"type\":\"remoteOpen\"}", gotPayload);
                        Assert.Equal(0, removedCalls);
                    }
                    finally
                    {
                        mqtt.Disconnect();
                        mqtt.RemoveConnectedHandler(onConnected);
                        mqtt.RemoveMessageReceivedHandler(onMessage);
                    }
                    // Disconnect empties the subscription list.
                    Assert.Empty(mqtt.GetSubscriptions());
                }
                finally
                {
                    broker.Kill();
                }
            }
        }

        [Fact]
        public void GatewayHandsOnARemoteGateCommandPublishedToItsTopic()
        {
            int port = FreePort();
            var option = AppOption.Instance;
            option.MqttServer = "127.0.0.1";
            option.MqttPort = port;
            option.DordadorStationId = "S1";
            option.LaneNum = "2";
            option.AllowGateControlFromCloud = true;
            // Every log level goes to memory so the gateway's messages can be matched below.
            var log = new MemoryTarget { Layout = "${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(log);
            var oldConfig = LogManager.Configuration;
            LogManager.Configuration = config;
            var gateway = MqttGateway.Instance;
            using (var broker = StartBroker(port))
            {
                try
                {
                    gateway.StartMqttSession();
                    // The topic is built from the station id S1 and lane 2 set above.
                    string topic = AppDefine.DordadorMqttPublishTopic + "/devices/S1/laneNum/2/remote/beatCacheMessage";
                    Assert.Equal(new[] { topic }, MqttService.GetInstance().GetSubscriptions());

                    Publish(port, topic, "{\"type\":\"RemoteSnap\",\"message\":\"SNAP\"}"); // no gate command
                    Publish(port, topic, "{\"type\":\"RemoteOpenGate\",\"message\":\"OPEN_GATE\",\"userName\":\"op\"}");
                    // Waits up to 2 s (50 × 40 ms); only the open command may produce a
                    // remote-operation line.
                    for (int i = 0; i < 50 && !log.Logs.ToArray().Any(l => l.StartsWith("远程操作")); i++) Thread.Sleep(40);
                    Assert.Equal(new[] { "远程操作 opengate, 操作人 op" }, log.Logs.ToArray().Where(l => l.StartsWith("远程操作")));
                }
                finally
                {
                    gateway.SubscribeMessages();
                    // A new delegate to the same target and method equals the registered one, so
                    // this removes the gateway's private connected handler.
                    MqttService.GetInstance().RemoveConnectedHandler((EventHandler)Delegate.CreateDelegate(typeof(EventHandler), gateway, "OnMqttConnectSucceededHandler"));
                    LogManager.Configuration = oldConfig;
                    broker.Kill();
                }
            }
        }

        [Fact]
        public void MqttSettingsFormShowsTheMqttOptions()
        {
            var option = AppOption.Instance;
            option.MqttEnable = true;
            option.MqttServer = "10.0.0.5";
            option.MqttPort = 1884;
            using (var form = new MqttSettingsForm())
            {
                form.Show();
                Application.DoEvents();
                // Find with true searches nested containers, so controls are found by name
                // wherever they sit.
                Assert.True(((CheckBox)form.Controls.Find("checkBoxEnabled", true)[0]).Checked);
                Assert.Equal("10.0.0.5", form.Controls.Find("txtMqttIpAddress", true)[0].Text);
                Assert.Equal("1884", form.Controls.Find("txtMqttPort", true)[0].Text);
            }
        }
    }
}
