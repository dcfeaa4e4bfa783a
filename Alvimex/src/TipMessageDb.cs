using Alvimex.Db;
using Alvimex.Entity;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 提示信息: one row per tip type and tip name.
/// </summary>
public sealed class TipMessageDb : DataDB<TipMessageEntity>
{
    private static TipMessageDb _instance;

    private TipMessageDb()
    {
    }

    public static TipMessageDb GetInstance()
    {
        return _instance ?? (_instance = new TipMessageDb());
    }

    public int InsertMessages(IEnumerable<TipMessageEntity> tips)
    {
        return InsertByList(tips.ToList());
    }

    /// <summary>
    /// Writes each tip's message by its type and name, inserting the tips not stored yet; returns
    /// the rows written.
    /// </summary>
    public int UpdateMessages(IEnumerable<TipMessageEntity> tips)
    {
        var sql = "UPDATE " + TableName + " SET message = @message, remarks = @remarks WHERE tip_type = @tip_type AND tip_name = @tip_name";
        return tips.Sum(tip =>
        {
            int count = dapperContext.ExecuteBySql(sql, new { tip.message, tip.remarks, tip.tip_type, tip.tip_name });
            return count == 0 ? dapperContext.Insert(tip) : count;
        });
    }
}
