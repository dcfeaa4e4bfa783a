using Alvimex.Comm;
using Alvimex.Entity;

/// <summary>
///     数据表 PresetInfo1 映射对象。
/// </summary>
[Table("PresetInfo1"), PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo : PresetInfoEntity
{
}
