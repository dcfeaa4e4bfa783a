/*
 * Base data access for entities with a single primary key: construction runs FixTableStruct,
 * DeleteSql builds a parameterised delete from TableOrView and PrimaryKey, and Export serialises
 * all rows from GetList to JSON.
 */
using System.Collections.Generic;
using Alvimex.Comm;
using Alvimex.Entity;

namespace Alvimex.Db
{
    /// <summary>
    /// 基类dao (单个对象有Key这个主键)
    /// </summary>
    /// <typeparam name="T">返回的实体类型</typeparam>
    public partial class BaseDB<T> : DBService<T> where T : BaseEntity, new()
    {
        public BaseDB()
        {
            FixTableStruct();
        }

        public virtual string DeleteSql()
        {
            // With table tb_x and key id this gives "delete from tb_x where id = @id", so the
            // bound parameter must carry the key's name.
            var sql = "delete from " + TableOrView + " where " + PrimaryKey + " = @" + PrimaryKey;
            return sql;
        }

        /// <summary>
        /// 导出为Json数据
        /// </summary>
        /// <returns></returns>
        public virtual string Export()
        {
            List<T> list = GetList();
            return JsonExt.SerializeObject(list);
        }
    }
}
