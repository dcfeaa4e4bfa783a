using Alvimex.Comm;

namespace Alvimex.Entity
{
    /// <summary>
    /// 黑名单实体
    /// </summary>
    [Table("PresetInfo8")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class BlackListEntity : BaseEntity
    {
        public BlackListEntity()
        {}

        public int ID { get; set; }

        public string Field1 { get; set; }

        public string Field2 { get; set; }

        /// <summary>
        /// CarId and CarNumber are NotMap aliases; reads and writes go through Field1 and Field2,
        /// the stored columns of the preset table.
        /// </summary>
        [NotMap]
        public string CarId
        {
            get { return Field1; }
            set { Field1 = value; }
        }

        [NotMap]
        public string CarNumber
        {
            get { return Field2; }
            set { Field2 = value; }
        }
    }
}
