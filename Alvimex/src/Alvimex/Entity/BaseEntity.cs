/*
 * Base class for entities, with Create and Modify hooks that do nothing unless a subclass
 * overrides them.
 */
using Alvimex.Db;

namespace Alvimex.Entity
{
    public class BaseEntity
    {
        public BaseEntity()
        {}

        // <summary>
        // 创建时初始化
        // </summary>
        public virtual void Create()
        { }

        // <summary>
        // 修改时初始化
        // </summary>
        public virtual void Modify(object keyValue)
        { }
    }
}
