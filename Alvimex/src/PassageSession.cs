using Alvimex.Comm;
using Alvimex.Entity;
using System;
using System.Collections.Generic;

/// <summary>
/// 通道任务: one vehicle in one direction of a lane. Enabled while the lane waits; a plate or card
/// disables it until the access check releases the vehicle or the session is cleared.
/// </summary>
public sealed class PassageSession
{
    private string passageId;
    private string deviceCode;
    private string deviceName;
    private bool enabled = true;
    private bool released;
    private DateTime endTime;
    private ChannelConfig channelConfig;
    private EntranceGuardInfoEntity payload;
    private string plateNo;
    private string tollId;
    private string remark;

    public PassageSession(InOutDirection direction)
    {
        Direction = direction;
    }

    public InOutDirection Direction { get; }

    public string PassageName { get; set; }

    /// <summary>
    /// Start of the processing, from which GetElapsedSeconds counts.
    /// </summary>
    public DateTime BeginTime { get; set; } = DateTime.Now;

    /// <summary>
    /// Pictures of this vehicle by key.
    /// </summary>
    public Dictionary<string, CacheRecord> Handlers { get; } = new Dictionary<string, CacheRecord>();

    /// <summary>
    /// 车牌或卡号 (the grid's column reads this property)
    /// </summary>
    public string DeviceCode => deviceCode;

    public string GetDeviceCode() => deviceCode;

    public void SetDeviceCode(string value) => deviceCode = value;

    public string GetPassageId() => passageId;

    public void SetPassageId(string value) => passageId = value;

    public void SetDeviceName(string value) => deviceName = value;

    public bool GetEnabled() => enabled;

    public void SetEnabled(bool value) => enabled = value;

    public bool IsReleased() => released;

    public void SetReleased(bool value) => released = value;

    /// <summary>
    /// An enabled session is reset once this time has passed.
    /// </summary>
    public DateTime GetEndTime() => endTime;

    public void SetEndTime(DateTime value) => endTime = value;

    public double GetElapsedSeconds() => (DateTime.Now - BeginTime).TotalSeconds;

    public ChannelConfig GetChannelConfig() => channelConfig;

    public void SetChannelConfig(ChannelConfig value) => channelConfig = value;

    /// <summary>
    /// The vehicle's latest open record, if any.
    /// </summary>
    public void SetPayload(EntranceGuardInfoEntity value) => payload = value;

    /// <summary>
    /// 收货户 of the car plan.
    /// </summary>
    public string GetPlateNo() => plateNo;

    public void SetPlateNo(string value) => plateNo = value;

    /// <summary>
    /// 品种 of the car plan.
    /// </summary>
    public string GetTollId() => tollId;

    public void SetTollId(string value) => tollId = value;

    public void SetRemark(string value) => remark = value;
}

/// <summary>
/// 通道放行方式, written into the record's remark.
/// </summary>
public enum ChannelConfig
{
    None,
    过磅过车,
    限制车辆,
}
