/*
 * Writes and queries daily log rows through the inherited dapperContext, using one shared
 * instance. AddLog fills a new entity from its arguments and inserts it. SearchLogs builds a WHERE
 * clause from whichever filters are set and returns the rows newest first. Both methods log any
 * exception and return 0 or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;

using Alvimex.BLL;
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;

/// <summary>
/// 系统日志到数据库
/// </summary>
public sealed class DayLogStore : DataDB<DayLogEntity>
{
    private DayLogEntity entity = new DayLogEntity();

    private DayLogStore()
    { }
    /// <summary>
    /// Because the constructor is private, this static field is the only way to get an instance.
    /// </summary>
    public static DayLogStore Instance = new DayLogStore();

    /// <summary>
    /// 插入日志
    /// </summary>
    /// <param name="txt"></param>
    /// <param name="station"></param>
    /// <param name="login"></param>
    /// <returns></returns>
    public int AddLog(string txt, string station, string login)
    {
        int _insert = 0;
        try
        {
            // A null or blank station is stored as a fixed placeholder text.
            if (String.IsNullOrWhiteSpace(station))
            {
                station = "未知";
            }

            DayLogEntity _log = new DayLogEntity();
            _log.stationid = station;
            _log.editor = login;
            // Local time is used here, and SearchLogs sorts on this column.
            _log.editdate = DateTime.Now;
            _log.logtext = txt;
            _log.app = IntegrityChecker.auu(1244145137);

            // The value returned by Insert is passed back; it stays 0 if anything above throws.
            _insert = dapperContext.Insert(_log);
        }
        catch (Exception ex)
        {
            LogHelper.Error("日志写入失败。" + ex.Message);
        }
        return _insert;
    }

    /// <summary>
    /// 按条件获取日报表日志
    /// </summary>
    public IEnumerable<DayLogEntity> SearchLogs(DayLogQueryModel p)
    {
        IEnumerable<DayLogEntity> _daylogs = new List<DayLogEntity>();
        try
        {
            List<string> _wArr = new List<string>();

            // A null model returns the empty list without running a query.
            if (p != null)
            {
                _wArr.Add("WHERE");
                // The always-true condition lets each optional filter begin with AND, and keeps
                // the clause valid when no filter is set.
                _wArr.Add("1=1");
                if (!String.IsNullOrWhiteSpace(p.App))
                {
                    // This overwrites the caller's model with the value wrapped in % wildcards, so
                    // LIKE matches any text that contains it.
                    p.App = "%" + p.App + "%";
                    _wArr.Add("AND app like @App");
                }
                if (!String.IsNullOrWhiteSpace(p.Station))
                {
                    p.Station = "%" + p.Station + "%";
                    _wArr.Add("AND stationid like @Station");
                }
                if (!String.IsNullOrWhiteSpace(p.Editor))
                {
                    p.Editor = "%" + p.Editor + "%";
                    _wArr.Add("AND editor like @Editor");
                }
                if (!String.IsNullOrWhiteSpace(p.Keyword))
                {
                    p.Keyword = "%" + p.Keyword + "%";
                    _wArr.Add("AND logtext like @Keyword");
                }

                string _w = String.Join(IntegrityChecker.auu(1244145355), _wArr);
                string _s =
                    $"SELECT logtext,stationid,editor,editdate FROM {TableName} {_w} ORDER BY editdate DESC";
                // The model is passed as the parameter source, so @App, @Station, @Editor and
                // @Keyword take its wrapped values; only four columns are selected, so other
                // entity properties keep their defaults.
                _daylogs = dapperContext.DapperQuery<DayLogEntity>(_s, p);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Trace("查询日志失败。" + ex.Message);
        }
        return _daylogs;
    }
}
