using Alvimex.Db;

namespace Alvimex.Db
{
    public enum ColumnType
    {
        Varchar,
        Nvarchar,
        Bit,
        Int,
        Bigint,
        DateTime,
        Decimal,
        None
    }
}

/// <summary>
/// One column's schema, used by CreateTable, AddColumn and the SQL builders.
/// </summary>
public interface IColumnDefinition
{
    string Name { get; set; }
    ColumnType Type { get; set; }
    /// <summary>
    /// Length applies to character types; Precision holds the number of decimal places and may be
    /// null.
    /// </summary>
    int Length { get; set; }
    /// <summary>
    /// 小数位数
    /// </summary>
    int? Precision { get; set; }
    bool NotNull { get; set; }
    object DefaultValue { get; set; }
    bool IsPk { get; set; }
    bool AutoIncrement { get; set; }
    string Description { get; set; }
    /// <summary>
    /// ResultColumn is kept as its own flag, separate from IsPk and AutoIncrement.
    /// </summary>
    bool ResultColumn { get; set; }
    /// <summary>
    /// 强制转成utc
    /// </summary>
    /// <value>
    ///   <c>true</c> if [force to UTC]; otherwise, <c>false</c>.
    /// </value>
    bool ForceToUtc { get; set; }
}
