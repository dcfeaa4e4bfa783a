/*
 * Describes one displayable field: its name, a Chinese label, a display position and a show flag.
 * The Id is not auto-incremented, so its value comes from code.
 */
using Alvimex.Comm;
using Alvimex.Db;

namespace Alvimex.Entity
{
    /// <summary>
    /// A new instance defaults to DisplayOrder 200 and ShowFlag false. A row saved without these
    /// settings is therefore hidden and keeps order 200.
    /// </summary>
    [Table("ShowFieldsView")]
    [PrimaryKey("Id", AutoIncrement = false)]
    public class ShowFieldsViewEntity : BaseEntity
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        [Column("FieldsName")]
        public string FieldsName { get; set; }

        /// <summary>
        /// 字段中文版本名称
        /// </summary>
        [Column("LangName")]
        public string LangName { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [Column("DisplayOrder")]
        public int DisplayOrder { get; set; } = 200;

        /// <summary>
        /// 显示标识
        /// </summary>
        [Column("ShowFlag")]
        public bool ShowFlag { get; set; } = false;

    }
}
