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

        public string CarIdText { get; set; }

        public string CarNumberText { get; set; }

        /// <summary>
        /// CarId and CarNumber are NotMap aliases; reads and writes go through the CarIdText and
        /// CarNumberText properties.
        /// </summary>
        [NotMap]
        public string CarId
        {
            get { return CarIdText; }
            set { CarIdText = value; }
        }

        [NotMap]
        public string CarNumber
        {
            get { return CarNumberText; }
            set { CarNumberText = value; }
        }
    }
}
