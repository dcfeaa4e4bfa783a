using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

/// <summary>
/// 预置条件枚举
/// </summary>
public enum PresetType
{
    /// <summary>
    /// 预置条件版本号
    /// </summary>
    VPresetInfo1,

    /// <summary>
    /// 大吨位域值
    /// </summary>
    PresetInfo1,

    /// <summary>
    /// 允许300内未完成称重
    /// </summary>
    PresetInfo2,

    /// <summary>
    /// 允许900内未完成称重
    /// </summary>
    PresetInfo3,

    /// <summary>
    /// 允许趋势判断称重
    /// </summary>
    PresetInfo4,

    /// <summary>
    /// 允许范围判定浮动秒数
    /// </summary>
    PresetInfo5,

    /// <summary>
    /// 允许范围判定误差
    /// </summary>
    PresetInfo6,

    /// <summary>
    /// 跳动判断间隔秒数
    /// </summary>
    PresetInfo7,

    /// <summary>
    /// 跳动判断误差
    /// </summary>
    PresetInfo8,

    /// <summary>
    /// 进厂车重重量下限
    /// </summary>
    PresetInfo9,

    /// <summary>
    /// 出厂车重重量下限
    /// </summary>
    PresetInfo10,

    /// <summary>
    /// 进厂车重重量上限
    /// </summary>
    PresetInfo11,

    /// <summary>
    /// 出厂车重重量上限
    /// </summary>
    PresetInfo12,

    /// <summary>
    /// PresetInfo13 to PresetInfo20 have no description. Their numeric values follow declaration
    /// order, so new presets must be added at the end so that existing values do not shift.
    /// </summary>
    PresetInfo13,

    PresetInfo14,

    PresetInfo15,

    PresetInfo16,

    PresetInfo17,

    PresetInfo18,

    PresetInfo19,

    PresetInfo20,

    /// <summary>
    /// 现金客户
    /// </summary>
    现金客户,
}

/// <summary>
/// 条件组合方式
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum FilterLogic
{
    And,
    Or,
}

/// <summary>
/// 条件运算符; the Description is the SQL operator written for it.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum FilterOperator
{
    [Description("=")] Equal,
    [Description("<>")] NotEqual,
    [Description("LIKE")] Contains,
    [Description("NOT LIKE")] NotContains,
    [Description("BETWEEN")] Between,
    [Description("IN")] In,
    [Description("NOT IN")] NotIn,
}

/// <summary>
/// 排序方向
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum OrderKey
{
    Asc,
    Desc
}
