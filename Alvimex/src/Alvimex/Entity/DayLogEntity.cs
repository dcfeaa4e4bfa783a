using System;
using Alvimex.Db;
using Alvimex.Comm;

namespace Alvimex.Entity
{
    /// <summary>
    /// 表 DayLog
    /// </summary>
    [Table("DayLog")]
    [PrimaryKey("id")]
    [ExplicitColumns]
    public class DayLogEntity : BaseEntity
    {
        public DayLogEntity()
        {}

        /// <summary>
        /// ID
        /// 表DayLog,DayLogYM主键
        /// </summary>
        [Column("id")]
        public int id { get; set; }

        /// <summary>
        /// 所在收费站
        /// </summary>
        [Column("stationid")]
        public string stationid { get; set; }

        /// <summary>
        /// 操作员姓名
        /// </summary>
        [Column("editor")]
        public string editor { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [Column("editdate")]
        public DateTime editdate { get; set; }

        /// <summary>
        /// 行事记录
        /// </summary>
        [Column("logtext")]
        public string logtext { get; set; }

        /// <summary>
        /// 所属客户端,
        /// 如 me, guard, upgrade, deamon
        /// </summary>
        [ColumnInfo(Type = ColumnType.Varchar)]
        [Column("app")]
        public string app { get; set; }

        /// <summary>
        /// Create sets nothing, so the caller must fill every field, editdate included.
        /// </summary>
        public override void Create()
        { 
        }

        public override void Modify(object keyValue)
        {
            // The dynamic conversion succeeds only for values implicitly convertible to int, e.g.
            // a boxed int; a string or long throws RuntimeBinderException.
            id = (dynamic)keyValue;
        }
    }
}
