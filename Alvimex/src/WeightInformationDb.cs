/*
 * Reads and updates weighbridge records in the weight_information table, plus order rows in
 * orderinfo, through one shared instance obtained from GetInstance. Every query runs on the
 * inherited dapperContext with positional @0, @1 parameters. Several methods switch their SQL text
 * on dbSet.DbType, because the SQL Server branches use top while the other branches use limit.
 * Lookups return null, an empty string or 0 when nothing matches, so callers test the result
 * instead of catching. FindNextRecord and FindPendingRecord find a vehicle's open record before
 * another weighing, and BuildRecordDetails flattens one record into a dictionary with unit scaling
 * and formatted dates.
 */
using Alvimex.Controls;
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;
using Alvimex.Guard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// 称重数据操作
/// </summary>
public sealed class WeightInformationDb : DataDB<weight_informationEntity>
{
    /// <summary>
    /// Shared application options. BuildRecordDetails reads the station id and name from them, and
    /// the DonotUpdateLoading switch that decides whether car_serial is exported.
    /// </summary>
    AppOption appOpt = AppOption.Instance;
    /// <summary>
    /// The constructor is private, so GetInstance is the only way to obtain an instance.
    /// </summary>
    private WeightInformationDb() { }

    private static WeightInformationDb _instance = null;
    private static readonly object Locker = new object();
    public static WeightInformationDb GetInstance()
    {
        // Double-checked locking. The unlocked test avoids taking the lock once the instance
        // exists. The second test inside the lock stops two threads that both saw null from each
        // building an instance.
        if (_instance == null)
        {
            lock (Locker)
            {
                if (_instance == null)
                {
                    _instance = new WeightInformationDb();
                }
            }
        }
        return _instance;
    }

    /// <summary>
    /// Drops the cached instance without taking the lock. The next GetInstance call builds a fresh
    /// one, while callers that still hold the old reference keep using it.
    /// </summary>
    public static void ResetInstance()
    {
        _instance = null;
    }

    /// <summary>
    /// 查询订单表内的车辆应皮数
    /// </summary>
    public int GetCarSerialAsInt(string car_number)
    {
        // Reuses FindBySerial, so only non-deleted orderinfo rows in the not-yet-tared status
        // count. With no such order, the result is 0.
        var rec= FindBySerial(car_number);

        return rec != null ? rec.car_serial.ToInt32() : 0;
    }

    /// <summary>
    /// 查询订单信息
    /// </summary>
    public weight_informationEntity FindBySerial(string car_number)
    {
        // Looks in orderinfo, not weight_information. The status literal is compared exactly,
        // including its trailing space. With several matches, the first row the database returns
        // wins, because there is no order by.
        var result = dapperContext.FirstOrDefault<weight_informationEntity>(
          "select * from orderinfo where isdelete=0 and car_number=@0 and STATUS='未过皮 '", car_number);

        return result;
    }

    public int CountBySerial(string car_number)
    {
        // Counts the same rows that FindBySerial and FindWeightRecord filter on. A result above 1
        // means the plate has more than one open order.
        var result = dapperContext.ExecuteScalar<int>(
            "SELECT count(*) from orderinfo where isdelete=0 and car_number=@0 and STATUS='未过皮 '", car_number);

        return result;
    }

    public weight_informationEntity FindWeightRecord(string car_number)
    {
        // Same query as FindBySerial, so the two methods return the same row for the same plate.
        var result = dapperContext.FirstOrDefault<weight_informationEntity>(
            "select * from orderinfo where isdelete=0 and car_number=@0 and STATUS='未过皮 '", car_number);

        return result;
    }


    /// <summary>
    /// 根据磅单编号查询记录
    /// </summary>
    public weight_informationEntity FindBySerialNumber(string serialNumber)
    {
        // Uses the inherited Get with a predicate on serial_number. Unlike the SQL lookups below,
        // its handling of no match belongs to the base class.
        return Get(a => a.serial_number == serialNumber);
    }

    /// <summary>
    /// 根据磅单编号查询记录表
    /// </summary>
    public DataTable GetRecordTable(string serial)
    {
        // Returns every column of the matching rows as a DataTable. An unknown serial gives a
        // table with no rows rather than null.
        var table = dapperContext.GetDataTable(
            "select * from weight_information where serial_number=@0 "
            , serial);

        return table;
    }

    /// <summary>
    /// 根据磅单编号查询过磅记录
    /// </summary>
    public weight_informationEntity FindIfNotBlank(string serialNumber)
    {
        weight_informationEntity info = null;
        // A null, empty or whitespace serial skips the query and returns null.
        if (!string.IsNullOrWhiteSpace(serialNumber))
        {
            info = dapperContext.FirstOrDefault<weight_informationEntity>(
               "select * from weight_information where serial_number=@0 ", serialNumber);
        }

        return info;
    }

    /// <summary>
    /// 判断磅单是否存在
    /// </summary>
    /// <param name="serialNumber">磅单号</param>
    /// <returns></returns>
    public bool CheckSerialExists(string serialNumber)
    {
        // Null or empty input returns false without a database call. Otherwise only records with
        // finish_flag "1" count, so an existing but unfinished record also gives false.
        if (string.IsNullOrEmpty(serialNumber))
        {
            return false;
        }
        else
        {
            return dapperContext.Exists<weight_informationEntity>(
                "where serial_number=@0 and finish_flag=@1", serialNumber, "1");
        }
    }

    /// <summary>
    /// 根据磅单编号查询车辆编号
    /// </summary>
    public string GetCarNumberByDate(string serial, DateTime time)
    {
        string carNumber = string.Empty;
        // The time filter is strictly later than the given moment, and there is no ordering, so
        // with several matches the database decides which car_number is returned. No match leaves
        // the empty string.
        var weight = dapperContext.FirstOrDefault<weight_informationEntity>(
            "select * from weight_information where serial_number=@0 and time > @1 ", serial, time);

        if (weight != null)
        {
            carNumber = weight.car_number;
        }
        return carNumber;
    }

    /// <summary>
    /// 根据车牌号和时间查询磅单编号
    /// </summary>
    public string GetSerialNumberByDate(string car_number, DateTime time)
    {
        string serialNumber = string.Empty;
        // Only records strictly before the given time qualify. Sorting by serial_number descending
        // makes the highest serial number win. For example, serials 0005 and 0007 both before the
        // time return 0007.
        var weight = dapperContext.FirstOrDefault<weight_informationEntity>(
            "select * from weight_information where car_number=@0 and time < @1 order by serial_number desc ", car_number, time);

        if (weight != null)
        {
            serialNumber = weight.serial_number;
        }
        return serialNumber;
    }
    public DataTable QueryRecordTable(string up_load_flag, int daynums)
    {
        DataTable tb = new DataTable();

        if (dbSet.DbType == DatabaseType.Local)
        {
            tb = dapperContext.GetDataTable(@"SELECT * FROM weight_information where upload_time is null or upload_time < '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"' order by serial_number desc,up_load_flag=@1 desc, time desc LIMIT @0",
                daynums, up_load_flag);
        }
        else if (dbSet.DbType == DatabaseType.MySql)
        {
            tb = dapperContext.GetDataTable(@"SELECT * FROM weight_information where upload_time is null or upload_time < '" + DateTime.Now.ToString("yyyy - MM - dd HH:mm:ss") + @"' order by serial_number desc,up_load_flag=@1 desc, time desc LIMIT @0",
                daynums, up_load_flag);
        }
        else if (dbSet.DbType == DatabaseType.SQLServer)
        {
            tb = dapperContext.GetDataTable(@"select top (@0) * from weight_information where upload_time is null or upload_time < '" + DateTime.Now.ToString("yyyy - MM - dd HH:mm:ss") + @"' order by serial_number desc,up_load_flag=@1 desc, time desc  ",
                daynums, up_load_flag);
        }

        return tb;
    }

    /// <summary>
    /// 更新磅单状态
    /// </summary>
    public bool UpdateRecordFields(string serialNumber, string finish_flag, string loss_remark, string yun96dh)
    {
        // Parameters are positional. The serial number is @3, so the argument order must match the
        // SQL placeholders.
        Int32 upcols = dapperContext.Execute("update weight_information set finish_flag=@0,loss_remark=@1,yun96dh=@2 where serial_number=@3"
            , finish_flag, loss_remark, yun96dh, serialNumber
        );

        // True when at least one row was changed. An unknown serial number gives false.
        return upcols > 0;
    }

    public void UpdateEntity(weight_informationEntity entity)
    {
        // Writes the columns that GetColumns reports for the entity, keyed on serial_number. The
        // entity's serial_number must identify the row to overwrite.
        dapperContext.Update("weight_information", "serial_number", entity, dapperContext.GetColumns(entity));
    }

    public void SetStatus(string serialNumber, string remark_custom)
    {
        // Sets only remark_custom, and returns nothing, so a missing serial number passes
        // silently.
        dapperContext.Execute("update weight_information set remark_custom=@0 where serial_number=@1"
            , remark_custom, serialNumber
        );
    }

    public int UpdateWithTimestamp(string serialNumber, int up_load_flag, string up_load_time)
    {
        // Placeholder @2 is bound to the third argument, which is the current time formatted at
        // the call. Placeholder @1 is the serial number.
        Int32 upcols = dapperContext.Execute("update weight_information set up_load_flag=@0, up_load_time=@2 where serial_number=@1"
            , up_load_flag, serialNumber, DateTime.Now.ToString("yyyy - MM - dd HH:mm:ss"), up_load_time
        );

        // Returns the affected row count, 0 when the serial number does not exist.
        return upcols;
    }

    public void SetFlag(string serialNumber, int weighter)
    {
        // Writes only the weighter column. The return value of Execute is discarded.
        dapperContext.Execute("update weight_information set weighter=@0 where serial_number=@1"
            , weighter, serialNumber
        );
    }

    /// <summary>
    /// 查询上次过磅的磅单
    /// 主要是对比车牌号，看是否需要对比毛重皮重大小
    /// </summary>
    /// <param name="str"></param>
    /// <param name="role"></param>
    /// <returns></returns>
    public weight_informationEntity FindNextRecord(string str, OperationType role)
    {
        // Blank plate input returns null before any SQL is built.
        weight_informationEntity weightEntity = null;

        // 查找最近且未过完的磅单
        if (string.IsNullOrWhiteSpace(str)) return weightEntity;

        // Considers only non-deleted, unfinished records for the plate and always excludes the
        // fixed temporary-vehicle plate text. Those vehicles are never matched to an earlier
        // record.
        var where = @"select weight_information.* from weight_information where isdelete = 0 and finish_flag=0 and car_number = @0 and car_number != '临时车辆' ";

        string limit = string.Empty;

        // SQL Server gets top 1 in the select, and the other engines get limit 0,1 appended after
        // the ordering. Either way, at most one row comes back.
        if (dbSet.DbType == DatabaseType.SQLServer)
        {
            where = @"select top 1 weight_information.* from weight_information where isdelete = 0 and finish_flag=0 and car_number = @0 and car_number != '临时车辆' ";
        }
        else
        {
            limit = " limit 0,1";
        }

        // Any role other than 0 also excludes records with weigh_type 1 from the candidates.
        if (role != 0)
        {
            where += string.Format(@" and weigh_type != 1 ", role);
        }

        where += @" order by time desc";
        where += limit;

        // Picks the most recent unfinished record by time for the plate.
        var weight = dapperContext.FirstOrDefault<weight_informationEntity>(where, str);

        if (weight != null)
        {
            // A second check on the chosen serial number. If any row with that serial is already
            // finished, the whole record counts as completed and null is returned, even though an
            // unfinished row was found.
            bool isexist = dapperContext.Exists<weight_informationEntity>("where serial_number=@0 and finish_flag=1", weight.serial_number);
            if (isexist)
            {
                // 已经过完了
                return null;
            }
        }

        weightEntity = weight;
        return weightEntity;
    }

    /// <summary>
    /// 查询上次过磅的磅单
    /// 主要是计算重量
    /// </summary>
    public weight_informationEntity FindPendingRecord(string str)
    {
        weight_informationEntity weightEntity = null;

        // 查找最近且未过完的磅单
        if (string.IsNullOrWhiteSpace(str)) return weightEntity;

        // top and limit are spliced into the SQL so that one query text serves both SQL Server and
        // the other engines.
        string top = "*";
        string limit = string.Empty;
        if (dbSet.DbType == DatabaseType.SQLServer)
        {
            top = "top 1 *";
        }
        else
        {
            limit = " limit 0,1";
        }

        // The inner query finds the latest time among the plate's non-deleted records with
        // weigh_type 1 or 2. The outer query returns that record only if it is still unfinished.
        // For example, if the plate's newest type-2 record at 10:00 is finished, the result is
        // null even when an older type-1 record is still open.
        string sql = "select " + top + " from weight_information where serial_number in ( " +
                               "select a.serial_number " +
                               "from weight_information a where " +
                               " a.isdelete = 0 and " +
                               "(a.weigh_type = 1 or a.weigh_type = 2) " +
                               "and a.car_number = @0" +
                               " and a.time = (select max(b.time) from weight_information b " +
                               "where b.isdelete = 0 and  b.car_number = @0 and (b.weigh_type = 1 or b.weigh_type = 2)" +
                               ") ) and finish_flag=0 order by time desc" + limit;

        // Null when the plate has no qualifying record or its newest one is finished.
        weightEntity = dapperContext.FirstOrDefault<weight_informationEntity>(sql, str);

        return weightEntity;
    }

    /// <summary>
    /// Runs the formatted text as a scalar query with no parameters and returns the first value as
    /// a string.
    /// </summary>
    public string GetValueByKey(string key)
    {
        string sql = string.Format("", key);
        var result = dapperContext.ExecuteScalar<string>(sql, System.Array.Empty<object>());
        return result;
    }

    public float GetWeightValue(string key)
    {
        // An empty or null key returns 0 without touching the database.
        if (string.IsNullOrEmpty(key))
        {
            return 0f;
        }

        try
        {
            string sql = string.Format("", key);
            float value = dapperContext.ExecuteScalar<float>(sql, System.Array.Empty<object>());
            // Round-trips the scalar through its text form and float.TryParse. A value that fails
            // to parse becomes 0.
            float.TryParse(value.ToString(), out var result);
            return result;
        }
        catch (Exception ex)
        {
            // Any exception from the query is logged and turned into 0, so callers cannot tell a
            // failure from a true zero.
            LogHelper.Error("", ex);
            return 0f;
        }
    }

    /// <summary>
    /// Builds the query in two stages. First a base query is chosen by comparing table against
    /// fixed strings. Then a time condition chosen by period is appended, and the result is
    /// executed as a long scalar.
    /// </summary>
    public long RunTimedScalar(string period, string table)
    {
        QueryBuilder2 sql;
        if (table == "")
        {
            sql = new QueryBuilder2("", System.Array.Empty<object>());
        }
        else if (table == "")
        {
            sql = new QueryBuilder2("", System.Array.Empty<object>());
        }
        else if (table == "")
        {
            sql = new QueryBuilder2("", System.Array.Empty<object>());
            // The appended clause depends on the engine. The default value of DatabaseType is
            // treated like MySql here.
            if (dbSet.DbType == DatabaseType.SQLServer)
            {
                sql.Append("", System.Array.Empty<object>());
            }
            else if (dbSet.DbType == default(DatabaseType) || dbSet.DbType == DatabaseType.MySql)
            {
                sql.Append("", System.Array.Empty<object>());
            }
        }
        else
        {
            // The fallback branch puts the table argument directly into the SQL text.
            if (dbSet.DbType == default(DatabaseType) || dbSet.DbType == DatabaseType.MySql)
            {
                sql = new QueryBuilder2("" + table + "", System.Array.Empty<object>());
            }
            else
            {
                sql = new QueryBuilder2("" + table + "", System.Array.Empty<object>());
            }
            sql.Append("", System.Array.Empty<object>());
        }

        // Reads the clock once, so every clause appended below is built from the same moment.
        DateTime now = DateTime.Now;
        if (period == "")
        {
            if (dbSet.DbType == DatabaseType.Local)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.MySql)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.SQLServer)
            {
                sql.Append("", now.ToString(""));
            }
        }
        else if (period == "")
        {
            if (dbSet.DbType == DatabaseType.Local)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.MySql)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.SQLServer)
            {
                sql.Append("", now.ToString(""));
            }
        }
        else if (period == "")
        {
            if (dbSet.DbType == DatabaseType.Local)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.MySql)
            {
                sql.Append("", now.ToString(""));
            }
            else if (dbSet.DbType == DatabaseType.SQLServer)
            {
                sql.Append("", now.ToString(""));
            }
        }

        // Runs whatever QueryBuilder2 has accumulated and returns the first value as a long.
        return dapperContext.ExecuteScalar<long>(sql);
    }

    public long CountByKey(string key)
    {
        // Starts from a common base and appends an engine-specific clause. Every database type
        // other than SQL Server and MySql falls into the else branch.
        var sql = new QueryBuilder2("", System.Array.Empty<object>());
        if (dbSet.DbType == DatabaseType.SQLServer)
        {
            sql.Append("", key);
        }
        else if (dbSet.DbType == DatabaseType.MySql)
        {
            sql.Append("", key);
        }
        else
        {
            sql.Append("", key);
        }

        return dapperContext.ExecuteScalar<long>(sql);
    }

    public IEnumerable<string> GetTodaySerials(string key)
    {
        // Passes the key plus today's bounds: midnight, and one second before the next midnight.
        // On any day that is 00:00:00 to 23:59:59, so both ends of the date are covered.
        var list = dapperContext.Fetch<weight_informationEntity>("",
            key,
            DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"),
            DateTime.Now.Date.AddDays(1d).AddSeconds(-1d).ToString("yyyy-MM-dd HH:mm:ss"));

        // Materialises the serial numbers into a list, so the result does not re-query when it is
        // enumerated again.
        return list.Select(a => a.serial_number).ToList();
    }

    /// <summary>
    /// 根据磅单查询多个信息
    /// </summary>
    public Dictionary<string, object> BuildRecordDetails(string serialMax)
    {
        // With no matching row, the method logs the serial number and returns an empty dictionary,
        // so callers should check Count.
        var dict = new Dictionary<string, object>();
        var sql = @"select * from weight_information where serial_number = @0";
        var table = GetDataTable(sql, serialMax);
        if (table.Rows.Count < 1)
        {
            LogHelper.Error("de.GetInfoBySerialNumberToDictionary,查询磅单编号为：" + serialMax);
            return dict;
        }

        // Only the first row is used if the serial number is duplicated.
        var dr = table.Rows[0];
        dict["STATION_ID"] = appOpt.DordadorStationId; //关联材料
        dict["STATION_NAME"] = appOpt.StationName; //关联材料
        dict["serial_number"] = dr["serial_number"];
        dict["weighter"] = dr["weighter"];
        dict["weighpoint"] = dr["weighpoint"];
        dict["weigh_type"] = MultiLanguage.Instance.Trans(dr["weigh_type"]?.ToString(), string.Empty);
        dict["car_number"] = dr["car_number"];
        dict["driver_name"] = dr["driver_name"];
        dict["gross_weight_people"] = dr["gross_weight_people"];
        dict["jwd"] = dr["jwd"];
        // A null batch_number becomes "0". Only the value "kg", compared case-insensitively,
        // switches the weight fields below to a multiplier of 1000.
        var dcPh = dr["batch_number"]?.ToString() ?? "0";
        dict["batch_number"] = dcPh;
        float nRate = 1;
        if (dcPh.ToLower() == "kg")
        {
            nRate = 1000;
        }

        // Text that does not parse becomes 0. For example, tare "12.5" with batch_number "KG"
        // exports 12500, and with any other batch_number exports 12.5.
        float.TryParse(dr["tare"]?.ToString(), out var dbleTare);
        dict["tare"] = dbleTare * nRate;
        float.TryParse(dr["gross"]?.ToString(), out var dbleGross);
        dict["gross"] = dbleGross * nRate;
        float.TryParse(dr["konggang"]?.ToString(), out var dbleKonggang);
        dict["konggang"] = dbleKonggang * nRate;
        float.TryParse(dr["lightweight"]?.ToString(), out var lightweight);
        dict["lightweight"] = lightweight * nRate;

        // The export prefers lightconggang and falls back to konggang when lightconggang is blank.
        // Both are scaled by the same multiplier, and neither present gives 0.
        var konggangless = string.Empty;
        if (!string.IsNullOrWhiteSpace(dr["lightconggang"]?.ToString()))
        {
            konggangless = dr["lightconggang"]?.ToString();
        }
        else if (!string.IsNullOrWhiteSpace(dr["konggang"]?.ToString()))
        {
            konggangless = dr["konggang"]?.ToString();
        }
        float.TryParse(konggangless, out var dbleKonggangless);
        dict["lightconggang"] = dbleKonggangless * nRate;

        dict["tareweight"] = dr["tareweight"];
        dict["grossweight"] = dr["grossweight"];
        dict["longitude"] = dr["longitude"];
        dict["latitude"] = dr["latitude"];
        dict["TRANS_DEMANDORDERMAIN"] = dr["car_id"];
        dict["TRANS_DEMANDORDERMAIN"] = dr["TENENT_ID"];
        dict["TransType"] = dr["car_card_num"];
        dict["TRANS_ORDERSUB"] = dr["trans_id"];
        dict["IC"] = dr["ic_number"];

        // A date that does not parse is left as DateTime.MinValue, so the exported text becomes
        // 0001-01-01 00:00:00 rather than an empty value.
        DateTime.TryParse(dr["StoreIn_Weight_DateTime"].ToString(), out var dateValue);
        dict["StoreIn_DateTime"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        DateTime.TryParse(dr["Store_Weight_DateTime"].ToString(), out dateValue);
        dict["StoreOut_DateTime"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        DateTime.TryParse(dr["time_in"].ToString(), out dateValue);
        dict["time_in"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        DateTime.TryParse(dr["time_out"].ToString(), out dateValue);
        dict["time_out"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        DateTime.TryParse(dr["upload_time"].ToString(), out dateValue);
        dict["upload_time"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");

        dict["departurecardnumber"] = dr["departurecardnumber"];

        // The exported time is upload_time when that parses, and otherwise the record's own time
        // column.
        if (DateTime.TryParse(dr["upload_time"].ToString(), out dateValue))
        {
            dict["time"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        }
        else
        {
            DateTime.TryParse(dr["time"].ToString(), out dateValue);
            dict["time"] = dateValue.ToString("yyyy-MM-dd HH:mm:ss");
        }

        var verifyStatus = dr["verify_status"]?.ToString();
        if (verifyStatus != null)
        {
            if (verifyStatus == "")
            {
                dict["verify_status"] = "";
            }
            else if (verifyStatus == "")
            {
                dict["verify_status"] = "";
            }
            else if (verifyStatus == "")
            {
                dict["verify_status"] = "";
            }
            else if (verifyStatus == "1")
            {
                dict["verify_status"] = "";
            }
            else if (verifyStatus == "")
            {
                dict["verify_status"] = "";
            }
        }

        dict["Storehouse_ID"] = dr["Storehouse_ID"]?.ToString().Replace("[a-zA-Z]", string.Empty);
        dict["steeltype"] = dr["car_company_id"];
        dict["upload_oil"] = bool.TryParse(dr["upload_oil"]?.ToString(), out var flag) ? "" : "";
        dict["check_yh"] = bool.TryParse(dr["check_yh"]?.ToString(), out flag) ? "" : "";

        dict["address"] = dr["address"];
        dict["up_load_flag"] = dr["up_load_flag"];
        dict["product_name"] = dr["product_name"];
        dict["product_pici"] = dr["product_pici"];
        dict["car_id"] = dr["car_id"];
        dict["car_cd"] = dr["car_cd"];
        dict["car_company_id"] = dr["car_company_id"];
        dict["burthen_percent"] = dr["burthen_percent"];
        dict["weight_useful"] = dr["weight_useful"];
        dict["Storehouse_Name"] = dr["Storehouse_Name"];
        dict["driver_sfz"] = dr["driver_sfz"];
        dict["division_ID"] = dr["division_ID"];
        dict["device_of_manufacturer"] = dr["device_of_manufacturer"];
        dict["device_scales_id"] = dr["device_scales_id"];
        dict["inventory_code"] = dr["inventory_code"];
        dict["consign_unit_id"] = dr["consign_unit_id"];
        dict["deliver_unit_id"] = dr["deliver_unit_id"];
        dict["wh_com_id"] = dr["wh_com_id"];
        dict["wh_com_name"] = dr["wh_com_name"];
        dict["processing_type"] = dr["processing_type"];
        dict["processing_type_code"] = dr["processing_type_code"];
        dict["customer_code"] = dr["customer_code"];
        dict["customer_name"] = dr["customer_name"];

        // A car_serial that does not parse becomes 0. The key is left out only when the value is 3
        // and DonotUpdateLoading is set.
        int.TryParse(dr["car_serial"]?.ToString(), out var car_serial);
        if (car_serial != 3 || !appOpt.DonotUpdateLoading)
        {
            dict["car_serial"] = car_serial;
        }
        // The receive timestamp comes from Codec at build time, not from the stored record.
        var receive_timestamp = Codec.FormatTime(Codec.Now());
        dict["receive_timestamp"] = receive_timestamp;
        // Replaces null values with empty strings before the dictionary is returned.
        foreach (var dr1 in dict)
        {
            if (dr1.Value == null)
            {
                dict[dr1.Key] = string.Empty;
            }
        }
        return dict;
    }

    /// <summary>
    /// 获取es数据
    /// </summary>
    public IEnumerable<string> GetSerialList()
    {
        // Returns only the serial_number column and skips rows with those two fixed weight_id and
        // TENENT_ID values. The SQL Server branch uses the same text.
        string sql = @"select serial_number from weight_information WHERE weight_id <> '9999999' AND TENENT_ID <> 'K3' ";
        if (dbSet.DbType == DatabaseType.SQLServer)
        {
            sql = @"select serial_number from weight_information WHERE weight_id <> '9999999' AND TENENT_ID <> 'K3' ";
        }
        var ret = dapperContext.Query<string>(sql);
        return ret;
    }

    /// <summary>
    /// Sets upload_time to null on every record whose time falls within the inclusive range from
    /// start to end.
    /// </summary>
    public int DeleteByDateRange(DateTime start, DateTime end)
    {
        int result = 0;
        // Both bounds are formatted to whole seconds, so any fraction of a second in the arguments
        // is dropped.
        var sDate = start.ToString("yyyy-MM-dd HH:mm:ss");
        var eDate = end.ToString("yyyy-MM-dd HH:mm:ss");
        var sql = "update weight_information set upload_time=null where serial_number in ( select serial_number from weight_information where time >=@0 and time<=@1 );";
        var args = new { start_time = sDate, end_time = eDate };
        try
        {
            // Returns the affected row count. An exception is logged with its message and the
            // method returns 0.
            result = dapperContext.ExecuteBySql(sql, args);
        }
        catch (Exception ex)
        {
            LogHelper.Error("de.ExecuteBySql,出现异常：" + ex.Message);
        }
        return result;
    }
}
