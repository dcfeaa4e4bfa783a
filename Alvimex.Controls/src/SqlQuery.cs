namespace Alvimex.Controls
{
    /// <summary>
    /// 提供查询条件的控件
    /// </summary>
    public interface ISqlQuery
    {
        /// <summary>
        /// Null means the control contributes no condition.
        /// </summary>
        SqlCondition Result { get; }
    }

    /// <summary>
    /// 字段查询条件,字段与运算符的选中索引可保存
    /// </summary>
    public interface ISqlFieldQuery
    {
        string Name { get; }

        int FieldIndex { get; set; }

        int OperatorIndex { get; set; }
    }

    /// <summary>
    /// 字段运算符
    /// </summary>
    public enum SqlFieldOperator
    {
        /// <summary>
        /// None is the default value and means no operator is selected; the list in SqlFieldPanel
        /// maps positions to values starting at Equal.
        /// </summary>
        None,
        Equal,
        Include,
        NotInclude,
        NotEqual,
        GreaterThan,
        LessThan,
        Between,
        GreaterEqual,
        LessEqual
    }
}
