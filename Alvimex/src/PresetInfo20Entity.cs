/*
 * Binds PresetInfoEntity to table PresetInfo20, keyed by auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo20")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo20Entity : PresetInfoEntity
{
    public PresetInfo20Entity()
    {
    }
}
