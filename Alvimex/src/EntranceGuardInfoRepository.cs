/*
 * Reads and updates the entry/exit record table through the single shared Instance, using the
 * TableName and dapperContext supplied by the DataDB base. Many statements bind values as Dapper
 * parameters, while GenerateSerialNumber and FindLatestRecord write formatted values straight into
 * the SQL text. The guarded update methods return -1 or 0 when their key argument is blank, and no
 * query runs. RemoveDuplicateRecords reads rows through GetTodayData and then calls
 * DeleteByDeviceIdAndSerial once per passage group. GenerateSerialNumber reads an earlier serial
 * from the table to derive the next counter.
 */
using Dapper;
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Devices;
using Alvimex.Entity;
using Alvimex.Guard;
using MySqlX.XDevAPI.Relational;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 出入记录
/// </summary>
public sealed class EntranceGuardInfoRepository : DataDB<EntranceGuardInfoEntity>
{
    #region property 属性

    /// <summary>
    /// Sole instance; the private constructor keeps other code from creating more, so every caller
    /// shares this repository.
    /// </summary>
    public static readonly EntranceGuardInfoRepository Instance = new EntranceGuardInfoRepository();

    #endregion

    #region constructor 构造函数

    private EntranceGuardInfoRepository() : base() { }

    #endregion

    #region public function 公开函数

    /// <summary>
    /// 更新 IsLocal 字段
    /// </summary>
    /// <param name="sn"></param>
    /// <param name="IsLocal"></param>
    /// <returns></returns>
    public int DeleteByDeviceId(string sn, string IsLocal)
    {
        // Returned untouched when sn is blank; no update count can equal -1.
        int effect = -1;

        if (!string.IsNullOrWhiteSpace(sn))
        {
            // Only sn is checked for blank, so a null IsLocal is still bound and written.
            string sql = "update " + TableName + " set IsLocal = @IsLocal where serial_number = @sn";

            effect = dapperContext.ExecuteBySql(sql, new
            {
                sn = sn,
                localState = "0",
                remoteState = "1",
                IsLocal = IsLocal,
            });
        }

        return effect;
    }

    /// <summary>
    /// 更新 IsLocal 字段
    /// </summary>
    /// <param name="sn"></param>
    /// <param name="IsLocal"></param>
    /// <returns></returns>
    public int DeleteByDeviceIdAndSerial(string sn, string IsLocal)
    {
        int effect = -1;

        // Both arguments must be non-blank, or -1 returns without a query; memo records the new
        // value, e.g. IsLocal "2" writes memo "reset 2".
        if (!string.IsNullOrWhiteSpace(sn) && !string.IsNullOrWhiteSpace(IsLocal))
        {
            string sql = "update " + TableName + " set IsLocal = @IsLocal, memo = @memo where serial_number = @sn";

            effect = dapperContext.ExecuteBySql(sql, new
            {
                sn = sn,
                IsLocal = IsLocal,
                localState = "0",
                remoteState = "1",
                memo = "reset " + IsLocal,
            });
        }

        return effect;
    }

    /// <summary>
    /// 重置日记录编号
    /// </summary>
    /// <returns></returns>
    public int RemoveDuplicateRecords()
    {
        int result = 0;
        // Rows whose serial_number starts with today's date and whose IsLocal is not '0'.
        IEnumerable<EntranceGuardInfoEntity> list = GetTodayData();

        if (list != null && list.Count() > 0)
        {
            // One group per passage_id; the highest serial in each group is chosen by string
            // ordering, not by numeric value.
            IEnumerable<IGrouping<string, EntranceGuardInfoEntity>> groups = list.GroupBy(c => c.passage_id);

            foreach (IGrouping<string, EntranceGuardInfoEntity> row in groups)
            {
                string passageId = row.Key;
                EntranceGuardInfoEntity maxSerialNumberEntity = row.OrderByDescending(c => c.serial_number).FirstOrDefault();
                string maxSerialNumber = maxSerialNumberEntity?.serial_number;

                // A call with a blank argument returns -1 and adds it to the total, and an empty
                // day leaves the result at 0.
                result += this.DeleteByDeviceIdAndSerial(passageId, maxSerialNumber);
            }
        }

        return result;
    }

    /// <summary>
    /// The date comes from the database's CURRENT_DATE, so "today" follows the database server
    /// clock. SQL's != also drops rows whose IsLocal is NULL.
    /// </summary>
    IEnumerable<EntranceGuardInfoEntity> GetTodayData()
    {
        IEnumerable<EntranceGuardInfoEntity> result = dapperContext.Query<EntranceGuardInfoEntity>("select * from " + TableName + " where serial_number like concat( date_format(CURRENT_DATE,'%Y%m%d'),'%') and IsLocal != '0'");

        return result;
    }

    /// <summary>
    /// 获取指定时间段添加记录
    /// </summary>
    /// <returns></returns>
    public int CountPassagesByPeriod(SummaryPeriod period)
    {
        // Counts rows created at or after the period's begin time, with no upper bound.
        string sql = "select count(*) from " + TableName + " where created_time >= @startTime";

        int result = dapperContext.DapperExecuteScalar<int>(sql, new
        {
            startTime = period.ToBeginTime()
        });

        return result;
    }

    /// <summary>
    /// 获取指定时间段抓拍记录
    /// </summary>
    /// <returns></returns>
    public int CountAlarmsByPeriod(SummaryPeriod period)
    {
        // A row counts if it has a picture, or if its type is 5 even without one.
        string sql = "select count(*) from " + TableName + " where created_time >= @startTime and (picture is not null or type = 5)";

        int result = dapperContext.DapperExecuteScalar<int>(sql, new
        {
            startTime = period.ToBeginTime()
        });

        return result;
    }

    /// <summary>
    /// 获取指定时间段设备在线次数
    /// </summary>
    /// <returns></returns>
    public int CountOpenedByPeriod(SummaryPeriod period)
    {
        // Only type 4 rows created since the period's begin time are counted.
        string sql = "select count(*) from " + TableName + " where type = 4 and created_time >= @startTime";

        int result = dapperContext.DapperExecuteScalar<int>(sql, new
        {
            startTime = period.ToBeginTime()
        });

        return result;
    }

    /// <summary>
    /// 生成唯一单据编号
    /// </summary>
    /// <param name="passageID">通道编号</param>
    /// <returns></returns>
    public string GenerateSerialNumber(string passageID)
    {
        string serialNumber;

        // With the option off, the passage id is dropped, so a serial is just the eight-digit date
        // followed by a five-digit counter.
        if (AppOption.Instance.InsertPassageIdIntoSerialNumber == false)
        {
            passageID = string.Empty;
        }

        // DateTime.Now is formatted by the current culture inside the LIKE pattern, and the row
        // offset comes from Functions.FormatIntValue. The value this returns is the serial the
        // counter continues from.
        string sql = string.Format("select serial_number from {0} where created_time like '{1}%' order by id desc limit {2},1", this.TableName, DateTime.Now, Functions.FormatIntValue("created_time", 5));
        string serialNumber_RecordSystemForNumberOld = dapperContext.ExecuteScalar<string>(sql);

        // When no earlier serial is found (null or empty), the counter starts at 00001.
        if (string.IsNullOrEmpty(serialNumber_RecordSystemForNumberOld))
        {
            serialNumber = DateTime.Now.ToString("yyyyMMdd") + passageID + "00001";
        }
        else
        {
            // The last five characters are read as the counter and one is added, e.g. ...00042
            // becomes 00043. 99999 becomes 100000, because D5 only sets a minimum width. Text
            // shorter than five characters throws ArgumentOutOfRangeException, and non-digit text
            // throws FormatException.
            serialNumber = DateTime.Now.ToString("yyyyMMdd") + passageID + (Convert.ToInt32(serialNumber_RecordSystemForNumberOld.Substring(serialNumber_RecordSystemForNumberOld.Length - 5, 5)) + 1).ToString("D5");
        }

        return serialNumber;
    }

    /// <summary>
    /// 获取最近一条数据
    /// </summary>
    /// <param name="passageID"></param>
    /// <param name="periodHours">时间段，单位：小时。如果传0标识不限时间段</param>
    /// <returns></returns>
    public EntranceGuardInfoEntity FindLatestRecord(string passageID, uint periodHours)
    {
        List<string> list = new List<string>()
        {
            "passage_id = @passageID",//通道
            "isShot = 1" // 只取 抓拍 的记录
        };

        // 0 means no time limit. Negating the uint yields a long, so 3 gives a cutoff three hours
        // back rather than a wrapped value.
        if (periodHours != 0)
        {
            // The cutoff is written into the SQL text in the current culture's date format, not
            // bound as a parameter.
            list.Add(string.Format("created_time >= '{0}'", DateTime.Now.AddHours(-periodHours)) );
        }

        string condition = string.Join(" AND ", list);
        // Newest created_time first; only the first row of this order is taken.
        string sql = "select * from " + TableName + " where " + condition + " order by created_time desc";

        EntranceGuardInfoEntity result = dapperContext.DapperQueryFirstOrDefault<EntranceGuardInfoEntity>(sql, new
        {
            passageID = passageID,
        });

        return result;
    }

    /// <summary>
    /// 修改卡片号
    /// </summary>
    /// <param name="card_number"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool SetPassageId(string card_number, int id)
    {
        // Writes card_number for the row with this id; the method returns true when at least one
        // row changed.
        string sql = "update " + TableName + " set card_number = @card_number where id = @id";
        bool bRet = dapperContext.ExecuteBySql(sql, new
        {
            card_number = card_number,
            id = id,
        }) > 0;
        return bRet;
    }

    /// <summary>
    /// 丢失卡失效
    /// </summary>
    /// <returns></returns>
    public int ClearAll()
    {
        // Targets the card_info table, not this repository's TableName, and invalidates every row
        // with status 1; the method returns the affected count.
        string sql = "UPDATE card_info set IsValid = 0 where `status` = 1";
        int bRet = base.Execute(sql);
        return bRet;
    }

    public IEnumerable<string> QueryAllSerialNumbers()
    {
        // Distinct over the whole table, with no date or status filter.
        return dapperContext.Query<string>("select distinct serial_number from " + TableName);
    }

    public int UpdateDataStatus(string serial_number, DataStatus status)
    {
        // A blank serial number returns 0 without a query, unlike the -1 of the IsLocal updates.
        int result = 0;

        if (string.IsNullOrWhiteSpace(serial_number) == false)
        {
            // The enum value is stored as its member name, not its number; a value with no named
            // member becomes its digits.
            string state = status.ToString();
            string sql = "UPDATE " + TableName + " SET " + "transfer_status" + " = @state WHERE serial_number = @id";

            result = dapperContext.DapperExecute(sql, new
            {
                id = serial_number,
                state = state,
            });
        }

        return result;
    }

    /// <summary>
    /// 获取最近几分钟的一条数据
    /// </summary>
    /// <param name="sn">通道</param>
    /// <param name="dt">时间</param>
    /// <param name="direction">出入类型</param>
    /// <returns></returns>
    public EntranceGuardInfoEntity FindLatestByDirection(string sn, DateTime dt, InOutDirection direction)
    {
        // Stays null when sn is blank, and no query runs.
        EntranceGuardInfoEntity result = null;

        if (string.IsNullOrWhiteSpace(sn) == false)
        {
            List<string> list = new List<string>();

            // Entry keeps in_out_type 0 and Exit keeps every other in_out_type. Any other
            // direction filters on isShot instead.
            switch (direction)
            {
                case InOutDirection.Entry:
                    list.Add("in_out_type = 0"); // 只取 入 的记录
                    break;

                case InOutDirection.Exit:
                    list.Add("in_out_type <> 0"); // 只取 出 的记录
                    break;

                default:
                    list.Add("isShot = 1"); // 只取 抓拍 的记录
                    break;
            }

            list.Add("is_success = 1"); // 只取 成功 的记录
            list.Add("type = 5"); // 只取 5: 开门验证 的记录

            string condition = string.Join(" and ", list);
            // The day, hours and minute columns are derived from the seconds between @dt and
            // created_time. Because created_time <= @dt, these seconds are zero or negative; a row
            // 90 minutes earlier gives -5400.
            string sql = "select " + Functions.FormatIdentity(1) + "date_format(timestampdiff(second,@dt,created_time)/60/60/24,'%d')day," +
                             "date_format(timestampdiff(second,@dt,created_time)/60/60,'%H')hours," +
                             "date_format(timestampdiff(second,@dt,created_time)/60,'%i')minute " +
                             "from " + TableName + " where " + condition + " and created_time <= @dt order by created_time desc" + Functions.FormatLocalIdentity(1);
            // dt is bound as text with milliseconds, so the cutoff keeps its sub-second part.
            string dt_str = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");

            result = dapperContext.DapperQueryFirstOrDefault<EntranceGuardInfoEntity>(sql, new
            {
                sn = sn,
                passageId = sn,
                states = new string[] { "0", "2" },
                dt = dt_str,
                startTime = dt_str,
                endTime = dt_str,
            });
        }

        return result;
    }

    #endregion
}
