/*
 * Binds PresetInfoEntity to table PresetInfo8, keyed by auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo8")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfo8Entity : PresetInfoEntity
{
    public PresetInfo8Entity()
    {
    }
}
