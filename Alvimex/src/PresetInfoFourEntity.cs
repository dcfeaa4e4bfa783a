/*
 * Maps the preset fields inherited from PresetInfoEntity to table PresetInfo4, keyed by an
 * auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo4")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoFourEntity : PresetInfoEntity {
}
