/*
 * Maps the TipMessage table of prompt texts, each with a type, a name, the message itself and a
 * remark, keyed by an auto-increment id.
 */
using Alvimex.Comm;
using Alvimex.Db;

namespace Alvimex.Entity
{
    /// <summary>
    /// The key is the lower-case id, matching the property name. message and remarks have a length
    /// of 255, while tip_type and tip_name set no length.
    /// </summary>
    [Table("TipMessage")]
    [PrimaryKey("id", AutoIncrement = true)]

    public class TipMessageEntity : BaseEntity
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [ColumnInfo(IsPk = true, AutoIncrement = true, Type = ColumnType.Int)]
        public int id{ get; set; }

        /// <summary>
        /// 提示信息类型
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string tip_type { get; set; }

        /// <summary>
        /// 提示名名称
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        public string tip_name { get; set; }

        /// <summary>
        /// 信息描述
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar, Length = 255)]
        public string message { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar, Length = 255)]
        public string remarks { get; set; }
    }
}
