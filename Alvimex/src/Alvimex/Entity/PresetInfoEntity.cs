/*
 * Holds a generic row of twenty string columns, Field1 to Field20, keyed by an auto-increment ID.
 */
using Alvimex.Comm;
using Alvimex.Db;

namespace Alvimex.Entity
{
    /// <summary>
    /// Unlike most of the other entities here, no Table attribute names a table for this class.
    /// WhiteListEntity uses the same ID, Field1 and Field2 names against the PresetInfo9 table.
    /// </summary>
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfoEntity : BaseEntity
    {

        public int ID { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        public string Field3 { get; set; }

        public string Field4 { get; set; }

        public string Field5 { get; set; }

        public string Field6 { get; set; }

        public string Field7 { get; set; }

        public string Field8 { get; set; }

        public string Field9 { get; set; }

        public string Field10 { get; set; }

        public string Field11 { get; set; }

        public string Field12 { get; set; }

        public string Field13 { get; set; }

        public string Field14 { get; set; }

        public string Field15 { get; set; }

        public string Field16 { get; set; }

        public string Field17 { get; set; }

        public string Field18 { get; set; }

        public string Field19 { get; set; }

        public string Field20 { get; set; }

    }
}
