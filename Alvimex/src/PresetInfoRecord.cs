/*
 * Maps PresetInfoEntity to table PresetInfo17 with an auto-increment ID primary key.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo17")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoRecord : PresetInfoEntity
{
}
