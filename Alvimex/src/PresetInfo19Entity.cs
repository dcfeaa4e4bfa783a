/*
 * Maps the PresetInfo19 table, keyed by an auto-incrementing ID, onto the shared preset entity
 * shape.
 */
using Alvimex.Comm;

/// <summary>
/// 预设信息表19
/// </summary>
[Table("PresetInfo19")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo19Entity : Alvimex.Entity.PresetInfoEntity
{
    public PresetInfo19Entity()
    {
    }
}
