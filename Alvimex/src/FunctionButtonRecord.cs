using System;
using Alvimex.Comm;
using Alvimex.Db;

/// <summary>
///功能按钮实体
/// </summary>
[Table("FunctionButton", "Id")]
public sealed class FunctionButtonRecord
{
    /// <summary>
    /// 主键Id
    /// </summary>
    [Column("Id")]
    public string Id { get; set; }  

    /// <summary>
    /// 功能按钮名称
    /// </summary>
    [Column("ButtonName")]
    public string ButtonName { get; set; }

    /// <summary>
    /// 更新人姓名，也可以设置为Id,根据业务环境
    /// </summary>
    [Column("Updator")]
    public string Updator { get; set; }

    /// <summary>
    /// 更新时间
    /// </summary>
    [Column("UpdateTime")]
    public DateTime UpdateTime { get; set; }
}
