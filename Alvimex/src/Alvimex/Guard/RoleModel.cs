using Alvimex.Comm;
using Alvimex.Db;
using System;

namespace Alvimex.Guard
{
    /// <summary>
    /// 角色信息
    /// </summary>
    [Serializable]
    [Table("Role","Id")]
    public sealed class RoleModel
    {
        /// <summary>
        /// The public parameterless constructor lets mappers and serializers create empty instances
        /// before filling the columns.
        /// </summary>
        public RoleModel() { }

        /// <summary>
        /// 角色编号
        /// </summary>
        [Column("Id")]
        public string RoleId { set; get; }


        /// <summary>
        /// 角色名称
        /// </summary>
        [Column("RoleName")]
        public string RoleName { set; get; }



        /// <summary>
        /// 更新员
        /// </summary>
        [Column("Updator")]
        public string Updator { set; get; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Column("UpdateTime")]
        public DateTime UpdateTime { set; get; }
    }
}
