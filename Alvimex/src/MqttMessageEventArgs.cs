/*
 * Carries an MQTT message to event handlers as a LaneDevice payload together with its topic
 * string; the constructor sets both, and their public setters can replace them later.
 */
using Alvimex.Comm;

using System;

using System.Windows.Forms;

/// <summary>
/// MQTT 消息事件参数
/// </summary>
public sealed class MqttMessageEventArgs : EventArgs
{
    #region property 属性

    private LaneDevice payload;

    private string topic;

    /// <summary>
    /// 设备
    /// </summary>
    public LaneDevice Payload
    {
        get { return payload; }
        set { payload = value; }
    }

    /// <summary>
    /// 主题
    /// </summary>
    public string Topic
    {
        get { return topic; }
        set { topic = value; }
    }

    #endregion

    #region constructor 构造函数

    public MqttMessageEventArgs(LaneDevice payload, string topic)
        : base()
    {
        this.Payload = payload;
        this.Topic = topic;
    }

    #endregion
}
