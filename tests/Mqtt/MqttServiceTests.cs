using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Alvimex.Tests.Mqtt
{
    public class MqttServiceTests
    {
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
                var connect = Packet(0x10, Str("MQTT"), new byte[] { 4, 2, 0, 60 }, Str("pub"));
                s.Write(connect, 0, connect.Length);
                var ack = new byte[4];
                Assert.Equal(4, s.Read(ack, 0, 4));
                var publish = Packet(0x32, Str(topic), new byte[] { 0, 1 }, Encoding.UTF8.GetBytes(payload));
                s.Write(publish, 0, publish.Length);
                Assert.Equal(4, s.Read(ack, 0, 4));
                Assert.Equal(0x40, ack[0]);
            }
        }

        [Fact]
        public void SubscribesOnConnectAndHandsOnPublishedMessages()
        {
            int port = FreePort();
            using (var broker = Process.Start(new ProcessStartInfo("/usr/sbin/mosquitto", $"-p {port}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                try
                {
                    for (int i = 0; i < 50; i++)
                    {
                        try { new TcpClient("127.0.0.1", port).Close(); break; }
                        catch (SocketException) { Thread.Sleep(40); }
                    }
                    const string topic = "station/devices/1/laneNum/1/remote/beatCacheMessage";
                    var mqtt = MqttService.GetInstance();
                    var received = new ManualResetEventSlim();
                    string gotTopic = null, gotPayload = null;
                    int removedCalls = 0;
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
                    Assert.Empty(mqtt.GetSubscriptions());
                }
                finally
                {
                    broker.Kill();
                }
            }
        }
    }
}
