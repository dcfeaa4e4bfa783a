/*
 * Holds the text shown on the emergency passage display for the standby and vehicle cases, as one
 * shared instance. Each tip starts from a default built from TipKeys placeholders and is exposed
 * through a property marked with a Tip key. The instance is created once under a lock, and
 * SyncTips is then run on it.
 */
using System.Diagnostics;
using Alvimex.Guard;

/// <summary>
/// 通道提示语
/// </summary>
public sealed class GuardTips : TipsBase
{
    private static GuardTips _Instance;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _entryStandby = string.Format("{0} {1}", TipKeys.PassageName, TipKeys.CompanyName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _exitStandby = string.Format("{0} {1}", TipKeys.PassageName, TipKeys.CompanyName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _unknownVehicle = string.Format("{0} {1}", TipKeys.CarNumber, TipKeys.PassageName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _whitelist = string.Format("{0} {1}", TipKeys.CarNumber, TipKeys.PassageName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _blacklist = string.Format("{0} {1}", TipKeys.CarNumber, TipKeys.PassageName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _missingCarPlan = string.Format("{0} {1}", TipKeys.CarNumber, TipKeys.PassageName);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _disabledTime = string.Format("{0} {1}", TipKeys.CarNumber, TipKeys.StationName);

    private GuardTips() { }

    private static readonly object syncLocker = new object();
    public static GuardTips GetInstance()
    {
        // The outer null check avoids the lock once the instance exists; the inner one stops two
        // threads that both saw null from each creating an instance.
        if (_Instance == null)
        {
            lock (syncLocker)
            {
                if (_Instance == null)
                {
                    _Instance = new GuardTips();
                    // SyncTips runs only for the first instance, so later calls return the tips as
                    // they stand.
                    _Instance.SyncTips();
                }
            }
        }
        return _Instance;
    }

    /// <summary>
    /// Returns a fixed type name, so every GuardTips instance reports the same value to the base
    /// class.
    /// </summary>
    protected override string GetTipType()
    {
        return "EmergencyPassage";
    }

    /// <summary>
    /// 入口待机
    /// </summary>
    [Tip("EntryStandby")]
    public string EntryStandbyTip
    {
        get
        {
            return _entryStandby;
        }
        set
        {
            _entryStandby = value;
        }
    }

    /// <summary>
    /// 出口待机
    /// </summary>
    [Tip("ExitStandby")]
    public string ExitStandbyTip
    {
        get
        {
            return _exitStandby;
        }
        set
        {
            _exitStandby = value;
        }
    }

    /// <summary>
    /// 未知车辆
    /// </summary>
    [Tip("UnknownVehicle")]
    public string UnknownVehicleTip
    {
        get
        {
            return _unknownVehicle;
        }
        set
        {
            _unknownVehicle = value;
        }
    }

    /// <summary>
    /// 白名单
    /// </summary>
    [Tip("Whitelist")]
    public string WhitelistTip
    {
        get
        {
            return _whitelist;
        }
        set
        {
            _whitelist = value;
        }
    }

    /// <summary>
    /// 黑名单
    /// </summary>
    [Tip("Blacklist")]
    public string BlacklistTip
    {
        get
        {
            return _blacklist;
        }
        set
        {
            _blacklist = value;
        }
    }

    /// <summary>
    /// 缺少车辆方案
    /// </summary>
    [Tip("MissingCarPlan")]
    public string MissingCarPlanTip
    {
        get
        {
            return _missingCarPlan;
        }
        set
        {
            _missingCarPlan = value;
        }
    }

    /// <summary>
    /// 禁用时段
    /// </summary>
    [Tip("DisabledTime")]
    public string DisabledTimeTip
    {
        get
        {
            return _disabledTime;
        }
        set
        {
            _disabledTime = value;
        }
    }
}
