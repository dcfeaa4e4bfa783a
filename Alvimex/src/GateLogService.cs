using Alvimex.BLL;
using Alvimex.Db;
using Alvimex.Entity;
using System;
using System.Collections.Generic;

/// <summary>
/// 开闸记录
/// </summary>
public sealed class GateLogService : DataDB<GatesLogEntity>
{
    private GateLogService()
    {
    }

    public static readonly GateLogService Instance = new GateLogService();

    /// <summary>
    /// Stores a new gate-log row under a new serial number (date, lane id when asked, 5-digit
    /// counter of the day) and returns that number, or null when nothing was stored.
    /// </summary>
    public string AddLog(GatesLogEntity entity, bool passageIdInSerial, string userName)
    {
        // The counter restarts at 1 for each new prefix: each day, and each lane when the lane id
        // is included. For example, a last number ending in 00041 gives 00042.
        var prefix = DateTime.Now.ToString("yyyyMMdd") + (passageIdInSerial ? entity.lane_id : string.Empty);
        var sql = "SELECT serial_number FROM " + TableName + " WHERE serial_number LIKE @pattern ORDER BY Id DESC";
        var last = dapperContext.DapperQueryFirstOrDefault<string>(sql, new { pattern = prefix + "%" });
        // A last number shorter than five characters, or not ending in digits, also restarts at 1.
        // D5 pads to at least five digits.
        int counter = last?.Length >= 5 && int.TryParse(last.Substring(last.Length - 5), out var n) ? n + 1 : 1;
        entity.serial_number = prefix + counter.ToString("D5");
        entity.created_by = userName;
        entity.created_at = DateTime.Now;
        return Save(entity) > 0 ? entity.serial_number : null;
    }

    public GatesLogEntity GetModel(string serialNumber)
    {
        return GetModel("serial_number", serialNumber);
    }

    public IEnumerable<GatesLogEntity> Query(GateLogQueryModel p)
    {
        // Both bounds are inclusive, matching the form's end time of 23:59:59. Rows come newest
        // first.
        var sql = "SELECT * FROM " + TableName + " WHERE created_at >= @StartTime AND created_at <= @EndTime";
        if (!string.IsNullOrWhiteSpace(p.LaneName)) sql += " AND lane_name = @LaneName";
        if (!string.IsNullOrWhiteSpace(p.CreateBy)) sql += " AND created_by = @CreateBy";
        // The content matches anywhere in the message.
        if (!string.IsNullOrWhiteSpace(p.Content)) sql += " AND message LIKE @Content";
        return dapperContext.DapperQuery<GatesLogEntity>(sql + " ORDER BY created_at DESC", new { p.StartTime, p.EndTime, p.LaneName, p.CreateBy, Content = "%" + p.Content + "%" });
    }
}
