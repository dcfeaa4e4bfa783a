using Alvimex.Db;
using Alvimex.Entity;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 参数选项: one row per option name.
/// </summary>
public sealed class OptionDb : DataDB<OptionEntity>
{
    private OptionDb()
    {
    }

    public static readonly OptionDb Instance = new OptionDb();

    public IEnumerable<OptionEntity> GetAllOptions()
    {
        return GetList();
    }

    public int InsertOptions(IEnumerable<OptionEntity> options)
    {
        return InsertByList(options.ToList());
    }

    /// <summary>
    /// Writes each option's value, inserting the ones not stored yet; returns the rows written.
    /// </summary>
    public int ReplaceOptions(IEnumerable<OptionEntity> options)
    {
        return options.Sum(o => SaveOption(o.OptionName, o.OptionValue));
    }

    public int SaveOption(string optionName, object optionValue)
    {
        var value = optionValue?.ToString();
        var sql = "UPDATE " + TableName + " SET OptionValue = @value WHERE OptionName = @name";
        int count = dapperContext.ExecuteBySql(sql, new { name = optionName, value });
        if (count == 0)
        {
            count = dapperContext.Insert(new OptionEntity { OptionName = optionName, OptionValue = value });
        }
        return count;
    }
}
