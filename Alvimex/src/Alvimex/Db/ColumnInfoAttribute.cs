using System;
using Alvimex.Comm;

namespace Alvimex.Db
{
    /// <summary>
    /// One per property and not inherited, so overriding properties must declare it again.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ColumnInfoAttribute : Attribute, IColumnDefinition
    {
        #region 构造

        /// <summary>
        /// Create a new ColumnInfo attribtue
        /// </summary>
        public ColumnInfoAttribute()
        { }

        #endregion

        #region 属性
        /// <summary>
        /// 属性名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 类型

        /// </summary>
        public ColumnType Type { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public int Length { get; set; } = 50;

        /// <summary>
        /// 精度

        /// </summary>
        public int? Precision { get; set; }

        /// <summary>
        /// 是否非空
        /// </summary>
        public bool NotNull { get; set; } = false;

        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsPk { get; set; } = false;

        /// <summary>
        /// 是否自增
        /// </summary>
        public bool AutoIncrement { get; set; } = false;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 是否为结果列，如 COUNT()等
        /// </summary>
        public bool ResultColumn { get; set; } = false;

        /// <summary>
        /// 是否转化为UTC时间
        /// </summary>
        public bool ForceToUtc { get; set; } = false;
        #endregion
    }
}
