using System;
using Alvimex.Comm;

/// <summary>
/// 消息记录
/// </summary>
public sealed class MessageRecord
{
    /// <summary>
    /// 展示消息内容
    /// </summary>
    private string _text;

    /// <summary>
    /// 消息方向
    /// </summary>

    private InOutDirection _direction;

    private object _device;

    /// <summary>
    /// 记录时间
    /// </summary>
    private DateTime _timestamp;

    /// <summary>
    /// 是否已经展示
    /// </summary>
    private bool _isActive;
    /// <summary>
    /// 展示消息内容
    /// </summary>
    public string Text
    {
        // Plain storage with no checks; null text is kept as given.
        get
        {
            return this._text;
        }
        set
        {
            this._text = value;
        }
    }
    /// <summary>
    /// 消息方向
    /// </summary>
    public InOutDirection Direction
    {
        get
        {
            return this._direction;
        }
        set
        {
            this._direction = value;
        }
    }

    /// <summary>
    /// 设备
    /// </summary>
    public object Device
    {
        get
        {
            return this._device;
        }
        set
        {
            this._device = value;
        }
    }

    /// <summary>
    /// 记录时间
    /// </summary>
    public DateTime Timestamp
    {
        // Defaults to DateTime.MinValue until it is set.
        get
        {
            return this._timestamp;
        }
        set
        {
            this._timestamp = value;
        }
    }

    /// <summary>
    /// 是否已经显示
    /// </summary>
    public bool IsActive
    {
        get
        {
            return this._isActive;
        }
        // Nothing in this class sets this flag itself; it changes only when the setter is called.
        set
        {
            this._isActive = value;
        }
    }
}
