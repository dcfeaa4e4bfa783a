/*
 * Holds the guard's vehicle tip texts with built-in defaults, as a lazily created singleton, and
 * gives "TipForReg" to TipsBase as its tip type. GetInstance builds the single instance and calls
 * SyncTips once on that first creation. Each text property carries a Tip attribute naming its key.
 */
using System.Diagnostics;
using Alvimex.Guard;

public sealed class GuardTipMessages : TipsBase
{
    private static GuardTipMessages Instance;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string unknownVehicle = "未知车辆";
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string whitelist = string.Format("白名单中的{0}", Alvimex.Guard.TipKeys.CarNumber);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string blacklist = string.Format("黑名单中的{0}", Alvimex.Guard.TipKeys.CarNumber);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string missingCarPlan = string.Format("有月租的非本车场{0}", Alvimex.Guard.TipKeys.CarNumber);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string disabledTime = string.Format("不受月租卡管控的{0}", Alvimex.Guard.TipKeys.CarNumber);

    private GuardTipMessages()
    {
    }

    private static readonly object Locker = new object();
    /// <summary>
    /// The outer check skips locking once the instance exists. The inner check keeps two threads
    /// that both saw null from each building an instance.
    /// </summary>
    public static GuardTipMessages GetInstance()
    {
        if (Instance == null)
        {
            lock (Locker)
            {
                if (Instance == null)
                {
                    Instance = new GuardTipMessages();
                    Instance.SyncTips();
                }
            }
        }
        return Instance;
    }

    protected override string GetTipType()
    {
        return "TipForReg";
    }

    /// <summary>
    /// 未知车辆
    /// 
    /// </summary>
    [Tip("UnknownVehicle")]
    public string UnknownVehicle
    {
        get
        {
            return this.unknownVehicle;
        }
        set
        {
            this.unknownVehicle = value;
        }
    }

    /// <summary>
    /// 白名单中的{0}
    /// 
    /// </summary>
    [Tip("Whitelist")]
    public string Whitelist
    {
        get
        {
            return this.whitelist;
        }
        set
        {
            this.whitelist = value;
        }
    }

    /// <summary>
    /// 黑名单中的{0}
    /// 
    /// </summary>
    [Tip("Blacklist")]
    public string Blacklist
    {
        get
        {
            return this.blacklist;
        }
        set
        {
            this.blacklist = value;
        }
    }

    /// <summary>
    /// 有月租的非本车场{0}
    /// 
    /// </summary>
    [Tip("MissingCarPlan")]
    public string MissingCarPlan
    {
        get
        {
            return this.missingCarPlan;
        }
        set
        {
            this.missingCarPlan = value;
        }
    }

    /// <summary>
    /// 不受月租卡管控的{0}
    /// 
    /// </summary>
    [Tip("DisabledTime")]
    public string DisabledTime
    {
        get
        {
            return this.disabledTime;
        }
        set
        {
            this.disabledTime = value;
        }
    }
}
