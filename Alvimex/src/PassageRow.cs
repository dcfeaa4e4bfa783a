/*
 * Maps the ten string columns Field1 to Field10 and an ID column onto Value1 to Value10 and Id
 * through Column attributes. Id also carries NotMap, unlike every other property.
 */
using Alvimex.Comm;
using Alvimex.Db;

public sealed class PassageRow
{
    [Column("ID")]
    [NotMap]
    public int Id { get; set; }

    [Column("Field1")]
    public string Value1 { get; set; }

    [Column("Field2")]
    public string Value2 { get; set; }

    [Column("Field3")]
    public string Value3 { get; set; }

    [Column("Field4")]
    public string Value4 { get; set; }

    [Column("Field5")]
    public string Value5 { get; set; }

    [Column("Field6")]
    public string Value6 { get; set; }

    [Column("Field7")]
    public string Value7 { get; set; }

    [Column("Field8")]
    public string Value8 { get; set; }

    [Column("Field9")]
    public string Value9 { get; set; }

    [Column("Field10")]
    public string Value10 { get; set; }
}
