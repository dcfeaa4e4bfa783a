/*
 * Maps the PresetInfo6 table, keyed by an auto-incrementing ID, onto the shared preset entity
 * shape.
 */
using Alvimex.Comm;

/// <summary>
///  预设信息表六
/// </summary>
[Table("PresetInfo6")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo6Entity : Alvimex.Entity.PresetInfoEntity
{
	public PresetInfo6Entity()
	{
	}
}
