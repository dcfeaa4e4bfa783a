using Alvimex.Comm;
using Mqtt;
using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// 云端MQTT连接：服务器设置、订阅列表、连接成功与收到消息的事件。
/// A dropped connection is retried every few seconds until Disconnect; its subscriptions are gone
/// with it, the Connected handlers subscribe again.
/// </summary>
public sealed class MqttService
{
    private const ushort KeepAliveSeconds = 60;
    private const int ReconnectDelay = 5000;
    private static readonly MqttService instance = new MqttService();
    private event EventHandler OnConnected;
    private event EventHandler<MessageEventArgs> OnMessageReceived;
    private readonly List<string> subscriptions = new List<string>();
    private readonly object sync = new object();
    private readonly object connecting = new object();
    /// <summary>
    /// "guard" plus 16 hex digits, 21 characters in all, fixed for the life of the process, so
    /// every reconnect uses the same client id.
    /// </summary>
    private readonly string clientId = "guard" + Guid.NewGuid().ToString("N").Substring(0, 16);
    /// <summary>
    /// Created without a due time, so it never fires until Change arms it. Each Change sets one
    /// shot with no period.
    /// </summary>
    private readonly Timer reconnectTimer;
    private MqttClient client;
    private bool enabled;
    private string server;
    private int port;
    private string username;
    private string password;

    private MqttService()
    {
        // The callback runs on a thread-pool thread and can overlap Connect; the connecting lock
        // makes those calls take turns.
        reconnectTimer = new Timer(_ => TryConnect());
    }

    public static MqttService GetInstance()
    {
        return instance;
    }

    public void SetServer(string server) { this.server = server; }

    public void SetPort(int port) { this.port = port; }

    public void SetUsername(string username) { this.username = username; }

    public void SetPassword(string password) { this.password = password; }

    public void AddConnectedHandler(EventHandler handler) { this.OnConnected += handler; }

    public void RemoveConnectedHandler(EventHandler handler) { this.OnConnected -= handler; }

    public void AddMessageReceivedHandler(EventHandler<MessageEventArgs> handler) { this.OnMessageReceived += handler; }

    public void RemoveMessageReceivedHandler(EventHandler<MessageEventArgs> handler) { this.OnMessageReceived -= handler; }

    /// <summary>
    /// Topics subscribed on the current connection (a copy).
    /// </summary>
    public List<string> GetSubscriptions()
    {
        lock (sync)
        {
            // Returns a copy, so callers can enumerate it without holding sync.
            return new List<string>(subscriptions);
        }
    }

    public void Subscribe(string topic)
    {
        // The client is read once so the check at the end can tell whether a reconnect replaced it
        // meanwhile.
        MqttClient current = client ?? throw new InvalidOperationException("MQTT not connected");
        // 0x80 is the MQTT SUBACK failure code; a refused topic is not recorded.
        if (current.Subscribe(topic, 1) == 0x80)
        {
            LogHelper.Error($"MqttSubscribe, {topic} refused");
            return;
        }
        lock (sync)
        {
            if (client == current && !subscriptions.Contains(topic)) subscriptions.Add(topic);
        }
        LogHelper.Trace($"MqttSubscribe, {topic}");
    }

    public void Connect()
    {
        lock (sync)
        {
            enabled = true;
        }
        TryConnect();
    }

    public void Disconnect()
    {
        MqttClient current;
        lock (sync)
        {
            enabled = false;
            // Stopped under the same lock that clears enabled, so a retry already queued finds
            // enabled false and returns.
            reconnectTimer.Change(Timeout.Infinite, Timeout.Infinite);
            current = client;
            client = null;
            subscriptions.Clear();
        }
        if (current != null)
        {
            // Closed outside the lock, so a slow disconnect does not block other callers. A
            // ConnectionLost event from this client is then ignored, because client no longer
            // points to it.
            current.Disconnect();
            LogHelper.Trace($"MqttDisconnect, {server}:{port}");
        }
    }

    private void TryConnect()
    {
        lock (connecting)
        {
            lock (sync)
            {
                // Stops repeated Connect calls and stray timer ticks from opening a second
                // connection.
                if (!enabled || client != null) return;
            }
            var next = new MqttClient();
            next.PublishReceived += Client_PublishReceived;
            next.ConnectionLost += Client_ConnectionLost;
            try
            {
                // This call blocks while holding connecting but not sync, so Disconnect can run
                // during it.
                next.Connect(server, port, clientId, username, password, KeepAliveSeconds);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"MqttConnect {server}:{port}, {ex.Message}");
                lock (sync)
                {
                    if (enabled) reconnectTimer.Change(ReconnectDelay, Timeout.Infinite);
                }
                return;
            }
            lock (sync)
            {
                // Disconnect ran during the connect, so the new connection is closed instead of
                // being kept.
                if (!enabled)
                {
                    next.Disconnect();
                    return;
                }
                client = next;
                // Every new connection starts with an empty list; the Connected handlers subscribe
                // again.
                subscriptions.Clear();
            }
        }
        LogHelper.Trace($"MqttConnected, {server}:{port}");
        try
        {
            // Raised after both locks are released, so a slow handler holds up neither Disconnect
            // nor another connect attempt.
            OnConnected?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            LogHelper.Error($"MqttConnected handler, {ex.Message}");
        }
    }

    private void Client_ConnectionLost(MqttClient sender)
    {
        lock (sync)
        {
            // Events from a replaced or already disconnected client are ignored.
            if (client != sender) return;
            client = null;
            subscriptions.Clear();
            // enabled is still true here, because Disconnect always clears client before this
            // could match.
            reconnectTimer.Change(ReconnectDelay, Timeout.Infinite);
        }
        LogHelper.Error($"MqttConnectionLost, {server}:{port}");
    }

    private void Client_PublishReceived(MqttClient sender, string topic, byte[] payload)
    {
        try
        {
            OnMessageReceived?.Invoke(this, new MessageEventArgs { Name = topic, Payload = payload });
        }
        catch (Exception ex)
        {
            LogHelper.Error($"MqttMessageReceived handler, {ex.Message}");
        }
    }
}
