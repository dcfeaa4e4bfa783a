using Alvimex.Comm;

namespace Alvimex.Entity
{
    /// <summary>
    /// Lane record. Id is the database key. PassageId is a separate string identifier, and Enable
    /// marks whether the lane is active.
    /// </summary>
    [Table("Passage")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class PassageEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 是否激活
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 通道ID
        /// </summary>
        public string PassageId { get; set; }

        /// <summary>
        /// 通道名称
        /// </summary>
        public string PassageName { get; set; }
    }
}
