/*
 * Maps the preset fields inherited from PresetInfoEntity to table PresetInfo10, keyed by an
 * auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Entity;

[Table("PresetInfo10")]
[PrimaryKey("ID", AutoIncrement = true)]
public sealed class PresetInfoTenEntity : PresetInfoEntity {
}
