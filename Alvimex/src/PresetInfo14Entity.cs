/*
 * Binds PresetInfoEntity to table PresetInfo14, keyed by auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo14")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo14Entity : PresetInfoEntity
{
    public PresetInfo14Entity()
    {
    }
}
