/*
 * Connects this program to a cloud MQTT broker and turns remote gate commands into operation
 * records. StartMqttSession configures the shared MqttService from AppOption, attaches the connect
 * and message handlers, then connects. On connect, UpdateMqttSubscribeTopics subscribes to one
 * per-station, per-lane topic. Incoming messages on that exact topic go to ProcessCommand, which
 * builds a QueryOptions record for an open-gate or close-gate command and passes it to
 * ReportErrorLogger. SubscribeMessages detaches the message handler and disconnects.
 */
using Alvimex.Comm;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// 云端MQTT交互处理类
/// </summary>
public sealed class MqttGateway
{
    /// <summary>
    /// Both topic strings are built from this instance's station id and lane number, so they must
    /// not change between subscribing and receiving.
    /// </summary>
    private readonly AppOption _options = AppOption.Instance;
    public MqttGateway()
    {
    }
    public static MqttGateway Instance = new MqttGateway();
    /// <summary>
    /// Disconnects first, so calling this again reconnects with the current settings. Each handler
    /// is removed before it is added, so a second call drops the earlier registration before adding
    /// it again. Any exception is logged by message and swallowed.
    /// </summary>
    public void StartMqttSession()
    {
        try
        {
            AppOption cfg = AppOption.Instance;
            MqttService mgr = MqttService.GetInstance();
            mgr.Disconnect();
            mgr.SetServer(cfg.MqttServer);
            mgr.SetPort(cfg.MqttPort);
            mgr.SetUsername(cfg.MqttUserName);
            mgr.SetPassword(cfg.MqttPassword);
            mgr.RemoveConnectedHandler(new EventHandler(OnMqttConnectSucceededHandler));
            mgr.AddConnectedHandler(new EventHandler(OnMqttConnectSucceededHandler));
            mgr.RemoveMessageReceivedHandler(new EventHandler<MessageEventArgs>(OnMqttMessageReceivedHandler));
            mgr.AddMessageReceivedHandler(new EventHandler<MessageEventArgs>(OnMqttMessageReceivedHandler));
            mgr.Connect();
        }
        catch (Exception eMqtt)
        {
            LogHelper.Error($"MqttCommStart, {eMqtt.Message}");
        }
    }
    /// <summary>
    /// Tears the session down: the message handler is detached and the client disconnected. Nothing
    /// here subscribes.
    /// </summary>
    public void SubscribeMessages()
    {
        try
        {
            MqttService manager = MqttService.GetInstance();
            manager.RemoveMessageReceivedHandler(new EventHandler<MessageEventArgs>(OnMqttMessageReceivedHandler));
            manager.Disconnect();
        }
        catch (Exception eMqtt)
        {
            LogHelper.Error($"MqttCommStop, {eMqtt.Message}");
        }
    }
    private void UpdateMqttSubscribeTopics()
    {
        List<string> newTopics = new List<string>();
        // With station id S1 and lane 3 the topic ends in
        // /devices/S1/laneNum/3/remote/beatCacheMessage.
        var newTopic = $"{AppDefine.DordadorMqttPublishTopic}/devices/{_options.DordadorStationId}/laneNum/{_options.LaneNum}/remote/beatCacheMessage";
        newTopics.Add(newTopic);
        var mqttManager = MqttService.GetInstance();
        foreach (var topic in newTopics)
        {
            // Topics already in the client's subscription list are skipped, so reconnects do not
            // subscribe twice.
            if (!mqttManager.GetSubscriptions().Contains(topic))
            {
                mqttManager.Subscribe(topic);
            }
        }
    }
    private void OnMqttConnectSucceededHandler(object sender, EventArgs e)
    {
        UpdateMqttSubscribeTopics();
    }
    private void OnMqttMessageReceivedHandler(object sender, MessageEventArgs e)
    {
        try
        {
            string topic = e.GetTopic();
            string message = Encoding.UTF8.GetString(e.GetPayload());
            string webTopic = $"{AppDefine.DordadorMqttPublishTopic}/devices/{_options.DordadorStationId}/laneNum/{_options.LaneNum}/remote/beatCacheMessage";
            // This must equal the subscribed topic exactly. Payloads on any other topic are
            // ignored.
            if (topic == webTopic)
            {
                ProcessCommand(message);
            }
        }
        catch (Exception eMqtt)
        {
            LogHelper.Error($"OnMqttMessageReceivedHandler, MqttReceivedMessageError：{eMqtt.Message}");
        }
    }
    /// <summary>
    /// Web端发送的控制命令
    /// </summary> 
    public void ProcessCommand(string message)
    {
        try
        {
            LogHelper.Trace($"WebMqttMsg: {message}");
            // When cloud control is off, every message is logged and dropped before it is parsed.
            if (_options.AllowGateControlFromCloud == true)
            {
                if (!string.IsNullOrWhiteSpace(message))
                {
                    DordadorMqttCommMessage dordadorMessageDic = message != null ? message.DeserializeObject<DordadorMqttCommMessage>() : null;

                    // The type is lowercased, so "RemoteOpen" passes the prefix test and leaves
                    // "open" as the label below.
                    string? msgContent = dordadorMessageDic?.type?.ToLower() ?? string.Empty;
                    string postData = dordadorMessageDic?.message;

                    if (msgContent.StartsWith("remote"))
                    {
                        string recMsgContent = msgContent.Substring("remote".Length); //开闸，也可能是抓拍
                                                                         // 状态应该转换为前置机常用的状态："OperOpenGate"和"OperCloseGate"
                        string gateCmdStatus = string.Empty;
                        // Matching is case-sensitive. Any other value, such as a capture command,
                        // leaves the status empty, and no record is written.
                        switch (postData)
                        {
                            case "OPEN_GATE":
                                gateCmdStatus = "OperOpenGate";
                                break;
                            case "CLOSE_GATE":
                                gateCmdStatus = "OperCloseGate";
                                break;
                            default:
                                // 抓拍命令什么都不用做                                                                 
                                break;
                        }
                        if (!string.IsNullOrWhiteSpace(gateCmdStatus))
                        {
                            // Concatenating two nulls gives an empty string in C#, so a message
                            // with neither field falls back to the fixed id.
                            string operateUserId = dordadorMessageDic.userName + dordadorMessageDic.userId;
                            if (string.IsNullOrWhiteSpace(operateUserId))
                            {
                                operateUserId = "wmtuar";
                            }

                            QueryOptions operRecordInfo = new QueryOptions();
                            // The label comes from the type suffix, not from the mapped gate
                            // status, which is only tested for emptiness.
                            operRecordInfo.Label = recMsgContent;
                            operRecordInfo.Alias = operateUserId;
                            ReportErrorLogger.CheckAndLogError(operRecordInfo);
                        }
                    }
                }
            }
            else
            {
                LogHelper.Error("本机禁用Web端的远程控制！");
            }
        }
        catch (Exception eHandle)
        {
            LogHelper.Error($"WebMessageHandle, {eHandle.Message}");
        }
    }
}
