/*
 * Maps the Version table with software type, version number, remark and last operation time, all
 * stored as strings and keyed by a string Id.
 */
using System;
using Alvimex.Comm;

namespace Alvimex.Entity
{
    [Table("Version")]
    [PrimaryKey("Id", AutoIncrement = false)]
    public class VersionEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 软件类别
        /// </summary>
        public string VerType { get; set; }

        /// <summary>
        /// 版本编号
        /// </summary>
        public string VerNo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 上次操作时间
        /// </summary>
        public string OperateDate { get; set; }


        /// <summary>
        /// Create assigns a new GUID string as the Id, since the key is not auto-incremented.
        /// </summary>
        public override void Create()
        {
            Id = Guid.NewGuid().ToString();
        }

        public override void Modify(object keyValue)
        {
            // The dynamic assignment throws at runtime unless keyValue holds a string or a type
            // implicitly convertible to string.
            Id = (dynamic)keyValue;
        }
    }
}
