/*
 * Reads the PresetInfo9 table as a vehicle white list and gives its first two generic columns
 * readable names.
 */
using Alvimex.Comm;

namespace Alvimex.Entity
{
    [Table("PresetInfo9")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class WhiteListEntity : BaseEntity
    {
        public int ID { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }

        /// <summary>
        /// CarId and CarNumber are NotMap aliases of Field1 and Field2, so setting either one
        /// changes the mapped column.
        /// </summary>
        [NotMap]
        public string CarId
        {
            get => Field1;
            set => Field1 = value;
        }

        [NotMap]
        public string CarNumber
        {
            get => Field2;
            set => Field2 = value;
        }
    }
}
