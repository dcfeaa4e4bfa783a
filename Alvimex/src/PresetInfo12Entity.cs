/*
 * Maps the PresetInfo12 table, keyed by an auto-incrementing ID, onto the shared preset entity
 * shape.
 */
using Alvimex.Comm;

/// <summary>
/// 预设信息表12
/// </summary>
[Table("PresetInfo12")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo12Entity : Alvimex.Entity.PresetInfoEntity
{
	public PresetInfo12Entity()
	{
	}
}
