// Stand-in for an MQTT client library (none is served for net48): MQTT 3.1.1 over TCP with
// connect, subscribe, receiving publishes (QoS 0/1), keep-alive and disconnect.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Mqtt
{
    internal sealed class MqttClient
    {
        private const int TimeoutMs = 10000;
        private readonly object writeLock = new object();
        private readonly ConcurrentDictionary<ushort, TaskCompletionSource<byte>> pendingSubscriptions = new ConcurrentDictionary<ushort, TaskCompletionSource<byte>>();
        private TcpClient tcp;
        private NetworkStream stream;
        private Timer keepAliveTimer;
        private int packetId;
        private int lastReceived;
        private volatile bool closing;

        /// <summary>Raised on the receiving thread with the topic and payload of each PUBLISH.</summary>
        public event Action<MqttClient, string, byte[]> PublishReceived;

        /// <summary>Raised once when the connection drops without Disconnect.</summary>
        public event Action<MqttClient> ConnectionLost;

        public bool IsConnected { get; private set; }

        /// <summary>Sends CONNECT (clean session) and waits for CONNACK; throws if refused.</summary>
        public void Connect(string host, int port, string clientId, string username, string password, ushort keepAliveSeconds)
        {
            tcp = new TcpClient();
            try
            {
                Task connecting = tcp.ConnectAsync(host, port);
                if (Task.WaitAny(new[] { connecting }, TimeoutMs) < 0) throw new TimeoutException($"MQTT connect {host}:{port} timed out");
                connecting.GetAwaiter().GetResult();
                stream = tcp.GetStream();
                stream.ReadTimeout = TimeoutMs;
                bool hasUser = !string.IsNullOrEmpty(username);
                bool hasPassword = hasUser && !string.IsNullOrEmpty(password);
                var body = new MemoryStream();
                WriteString(body, "MQTT");
                body.WriteByte(4);
                body.WriteByte((byte)(0x02 | (hasUser ? 0x80 : 0) | (hasPassword ? 0x40 : 0)));
                body.WriteByte((byte)(keepAliveSeconds >> 8));
                body.WriteByte((byte)keepAliveSeconds);
                WriteString(body, clientId);
                if (hasUser) WriteString(body, username);
                if (hasPassword) WriteString(body, password);
                Send(0x10, body.ToArray());
                byte[] ack = ReadPacket(out byte header);
                if (header >> 4 != 2 || ack.Length < 2 || ack[1] != 0)
                {
                    throw new IOException($"MQTT connection refused, return code {(ack.Length > 1 ? ack[1] : -1)}");
                }
            }
            catch
            {
                tcp.Close();
                throw;
            }
            stream.ReadTimeout = Timeout.Infinite;
            IsConnected = true;
            Volatile.Write(ref lastReceived, Environment.TickCount);
            new Thread(ReceiveLoop) { IsBackground = true, Name = "MqttReceive" }.Start();
            if (keepAliveSeconds > 0)
            {
                int period = keepAliveSeconds * 1000;
                keepAliveTimer = new Timer(_ => KeepAlive(period), null, period, period);
            }
        }

        /// <summary>Sends SUBSCRIBE and waits for SUBACK; returns the granted QoS (0x80 = refused).</summary>
        public byte Subscribe(string topic, byte qos)
        {
            if (!IsConnected) throw new InvalidOperationException("MQTT not connected");
            ushort id = (ushort)(Interlocked.Increment(ref packetId) % 0xFFFF + 1);
            var ack = new TaskCompletionSource<byte>();
            pendingSubscriptions[id] = ack;
            var body = new MemoryStream();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            WriteString(body, topic);
            body.WriteByte(qos);
            try
            {
                Send(0x82, body.ToArray());
                if (!ack.Task.Wait(TimeoutMs)) throw new TimeoutException($"MQTT subscribe {topic}: no SUBACK");
                return ack.Task.Result;
            }
            finally
            {
                pendingSubscriptions.TryRemove(id, out _);
            }
        }

        /// <summary>Sends DISCONNECT and closes the socket; does nothing when not connected.</summary>
        public void Disconnect()
        {
            if (closing) return;
            closing = true;
            keepAliveTimer?.Dispose();
            try
            {
                if (IsConnected) Send(0xE0, new byte[0]);
            }
            catch (Exception)
            {
            }
            IsConnected = false;
            tcp?.Close();
        }

        private void KeepAlive(int period)
        {
            // No packet for one and a half periods: the broker is gone, close so the reader reports it.
            if (unchecked(Environment.TickCount - Volatile.Read(ref lastReceived)) > period * 3 / 2)
            {
                tcp.Close();
                return;
            }
            try
            {
                Send(0xC0, new byte[0]);
            }
            catch (Exception)
            {
                tcp.Close();
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    byte[] body = ReadPacket(out byte header);
                    Volatile.Write(ref lastReceived, Environment.TickCount);
                    switch (header >> 4)
                    {
                        case 3:
                            OnPublish(header, body);
                            break;
                        case 9:
                            if (body.Length >= 3 && pendingSubscriptions.TryGetValue((ushort)(body[0] << 8 | body[1]), out var ack))
                            {
                                ack.TrySetResult(body[2]);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            IsConnected = false;
            keepAliveTimer?.Dispose();
            tcp.Close();
            if (!closing)
            {
                closing = true;
                ConnectionLost?.Invoke(this);
            }
        }

        private void OnPublish(byte header, byte[] body)
        {
            int qos = (header >> 1) & 3;
            int topicLength = body[0] << 8 | body[1];
            string topic = Encoding.UTF8.GetString(body, 2, topicLength);
            int offset = 2 + topicLength;
            if (qos > 0)
            {
                // Every publish with QoS above 0 gets a PUBACK here, QoS 2 included. MQTT 3.1.1
                // answers a QoS 2 publish with PUBREC instead and then waits for PUBREL.
                Send(0x40, new[] { body[offset], body[offset + 1] });
                offset += 2;
            }
            byte[] payload = new byte[body.Length - offset];
            Array.Copy(body, offset, payload, 0, payload.Length);
            PublishReceived?.Invoke(this, topic, payload);
        }

        private byte[] ReadPacket(out byte header)
        {
            header = ReadByte();
            int length = 0;
            // This reads length bytes for as long as the continuation bit is set. MQTT 3.1.1
            // allows at most four such bytes, and this loop does not enforce that limit.
            for (int shift = 0; ; shift += 7)
            {
                byte b = ReadByte();
                length |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0) break;
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return body;
        }

        private byte ReadByte()
        {
            int b = stream.ReadByte();
            if (b < 0) throw new EndOfStreamException();
            return (byte)b;
        }

        private void Send(byte header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte b = (byte)(length & 0x7F);
                length >>= 7;
                packet.WriteByte(length > 0 ? (byte)(b | 0x80) : b);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                stream.Write(packet.GetBuffer(), 0, (int)packet.Length);
            }
        }

        private static void WriteString(MemoryStream s, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            s.WriteByte((byte)(bytes.Length >> 8));
            s.WriteByte((byte)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
