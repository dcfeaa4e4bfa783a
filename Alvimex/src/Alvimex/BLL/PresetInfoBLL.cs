/*
 * Reads and writes preset records and the related car, customer, card and waybill rows through the
 * inherited dapperContext. The PresetType constructor names this instance's table after the enum
 * value and hands it to dbSet, and the table-bound methods build their SQL from that name. Other
 * methods ignore it and query fixed tables such as tb_carbase, tb_custinfo, tb_presetcar and
 * sendgoods, binding positional @0, @1 parameters. Several writes first count matching rows and
 * then choose between update and insert. GenSQLString only builds query text for a table key and
 * runs nothing.
 */
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Alvimex.BLL
{
    public class PresetInfoBLL : DataDB<PresetInfoEntity>
    {
        /// <summary>
        /// Set only by the PresetType constructor; with the parameterless constructor it stays
        /// null, so the SQL built from it names no table.
        /// </summary>
        string tableName; // 存储动态生成的表名
        public PresetInfoBLL()
        {
        }

        public PresetInfoBLL(PresetType presetType)
        {
            // The enum member's name becomes the table name, and it goes both to this field and to
            // dbSet, so the two stay in step.
            this.tableName = presetType.ToString();
            dbSet.SetTableOrView(tableName);
        }

        public PresetInfoEntity GetModel(string keyName, object keyValue)
        {
            // Passes the instance's table to the inherited three-argument GetModel, so the lookup
            // runs against the table chosen in the constructor.
            PresetInfoEntity model = GetModel(keyName, keyValue, tableName);
            return model;
        }

        public int GetMaxId()
        {
            // The id column is converted to int before max, so ids compare as numbers rather than
            // as text.
            return dapperContext.ExecuteScalar<int>("select max(convert(int,id)) from " + tableName);
        }

        public List<PresetInfoEntity> GetList()
        {
            return dapperContext.Fetch<PresetInfoEntity>("select * from " + tableName);
        }

        public int Save(PresetInfoEntity model, string keyName, object keyValue, bool autoIncrement = false)
        {
           
            // Five arguments select the overload below, which returns an int; it comes back boxed
            // in an object and is unboxed here.
            object ret = Save(model, tableName, keyName, keyValue, autoIncrement);
            return (int)ret;
        }

        /// <summary>
        /// 泛型扩充 自动识别到对应表
        /// </summary>
        /// <param name="poco"></param>
        /// <param name="tableName"></param>
        /// <param name="keyName"></param>
        /// <param name="keyValue"></param>
        /// <param name="autoIncrement"></param>
        /// <returns></returns>
        public int Save(object poco, string tableName, string keyName, object keyValue, bool autoIncrement = false)
        {
            // Stays 0 only if the update or insert below reports 0.
            int ret = 0;
            // This existence check reads the table given by the tableName parameter, so the choice
            // between update and insert rests on that table.
            var flag = GetModel(keyName, keyValue, tableName);
            // A row found under keyName/keyValue means the record exists, so every column read
            // from poco is written over it; otherwise a new row is inserted.
            if (flag != null)
            {
                List<string> cols = dapperContext.GetColumns(poco);

                ret = dapperContext.Update(tableName, keyName, poco, keyValue, cols);
            }
            else
            {
                ret = dapperContext.Insert(tableName, keyName, autoIncrement, poco);
            }

            return ret;
        }

        public object Insert(PresetInfoEntity model, bool autoIncrement = false)
        {
            // The key column is always "id" here, unlike Save, where the caller names it.
            return dapperContext.Insert(tableName, "id", autoIncrement, model);
        }

        public int Delete(int keyValue)
        {
            string sql = "delete from " + tableName;
            // A key of zero or less adds no where clause, so every row in the table is deleted.
            if (keyValue > 0)
            {
                sql += string.Format(" where ID={0}", keyValue);
            }
            return dapperContext.Execute(sql);
        }

        public bool IsCashCustomer(string custName)
        {
            // Counts preset rows whose field2 equals the name and whose presetkind is the integer
            // value of PresetType.现金客户; any count above zero makes the name a cash customer.
            string sql = "select count(1) from tb_presetinfo"
                + " where field2 = @0 and presetkind = " +
                (int)PresetType.现金客户;
            return dapperContext.ExecuteScalar<int>(sql, custName) > 0;
        }

        public CustInfoEntity GetCustInfoByName(string custName)
        {
            CustInfoEntity model = dapperContext.FirstOrDefault<CustInfoEntity>("select * from tb_custinfo where custname = @0", custName);
            return model;
        }

        public string GetCustomerName(string custId)
        {
            string ret = string.Empty;
            // The id is matched in this instance's table; no match returns an empty string rather
            // than null.
            var model = GetModel("id", custId);
            if (model != null)
            {
                ret = model.Field2;
            }
            
            return ret;
        }

        public void DeleteCustInfo(string custId)
        {
            // Both deletes share one try, so if the first throws the second never runs; the
            // exception is logged and not rethrown, so callers get no sign of failure.
            try
            {
                dapperContext.Execute("delete from tb_custinfo where id=@0", custId);
                dapperContext.Execute("delete from tb_contract where custid=@0", custId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("DeleteCustInfo failed: {0}", ex);
            }
        }

        public bool IsCardLocked(string cardId)
        {
            // A card counts as locked when any tb_presetcar row holds it in vehicleId1 with
            // field12 set to '1'.
            string sql = "select count(1) from tb_presetcar"
                + " where vehicleId1 = @0 and field12 = '1'";
            return dapperContext.ExecuteScalar<int>(sql, cardId) > 0;
        }
        //sql使用参数化查询
        public PresetInfoEntity GetModelByGateId(string gateId,
            DateTime weightTime)
        {
            var sql = "SELECT TOP 1 * FROM tb_presetcar WHERE vehicleid1=@0 and reservetime<=@1 ORDER BY reservetime DESC";
            // The time is sent as text in 24-hour "yyyy-MM-dd HH:mm:ss" form, dropping fractions
            // of a second, and the query keeps the latest reservation at or before it.
            PresetInfoEntity ret = dapperContext.FirstOrDefault<PresetInfoEntity>(sql,
                gateId, weightTime.ToString("yyyy-MM-dd HH:mm:ss"));
            return ret;
        }

        public string GetCode(string name, string spec)
        {
            string ret = string.Empty;
            // Name and spec must both match (field2 and field9); with no match an empty string is
            // returned.
            var model = dapperContext.FirstOrDefault<PresetInfoEntity>("select * from " + tableName + 
                " where field2 = @0 and field9 = @1", name, spec);
            if (model != null)
            {
                // The lookup matches the name in field2; the code is field1.
                ret = model.Field1;
            }
            return ret;
        }

        public int ResetTareWeight(string carNumber, decimal tareWeight)
        {
            string sql = "update tb_carbase set tareweight=@0 where carnumber=@1";
            return dapperContext.Execute(sql, tareWeight, carNumber);
        }

        public int ResetAxleWeight(string carNumber, string axle)
        {
            int ret = 0;
            // Counts rows for the car number, then updates the axle if any exist or inserts a row
            // holding only the car number and axle.
            var count = dapperContext.ExecuteScalar<int>(@"select count(*) from tb_carbase where carnumber=@0" , carNumber);
            if (count > 0)
            {
                ret = dapperContext.Execute(@"update tb_carbase set axle=@0 where carnumber=@1", axle, carNumber);
            }
            else
            {
                ret = dapperContext.Execute(@"insert into tb_carbase(CarNumber, Axle) values(@0, @1)", carNumber,axle);
            }
          
            return ret;
        }

        public int SaveToCarFile(string carNumber, string consigner, string consignee,
            string variety, string specification, decimal weight,string axle)
        {
            int ret = 0;
            string sql;
            var count = dapperContext.ExecuteScalar<int>(@"select count(*) from tb_carbase where carnumber=@0", carNumber);
            if (count > 0)
            {
                // @6 is the car number, so acceptnum is set to the car number, as the insert
                // branch below also does.
                sql = "update tb_carbase set consigner = @0 , consignee = @1 , goodsname = @2 , spec = @3" +
                ", tareweight = @4, axle = @5, acceptnum = @6 where carnumber = @6";
                // The weight argument is written to the tareweight column.
                ret = dapperContext.Execute(sql, consigner, consignee, variety, specification, weight, axle, carNumber);
            }
            else
            {
                ret = dapperContext.Execute(@"insert into tb_carbase(carnumber,acceptnum,consigner,consignee,goodsname, 
spec, tareweight, axle) values(@0,@1,@2,@3,@4,@5,@6,@7)",
                    carNumber, carNumber, consigner, consignee, variety, specification, weight, axle);
            }

            return ret;
        }

        public int InsertPresetInfo10(string carNumber, float weight)
        {
            // Inserts only when no sendgoods row has this car number as acceptnum; a repeat call
            // inserts nothing and returns 0.
            int ret = dapperContext.ExecuteScalar<int>(@"select count(*) from sendgoods where acceptnum=@0", carNumber);
            if (ret == 0)
            {
                int r = dapperContext.Execute(@"insert into sendgoods(carnumber, acceptnum, cartare) 
values(@0,@1,@2)", carNumber, carNumber, weight);
                return r;
            }   
            return 0;
        }

        /// <summary>
        /// 获取皮重信息
        /// </summary>
        /// <param name="carNumber">车号</param>
        /// <param name="weight">车辆皮重</param>
        /// <returns></returns>
        public bool GetTareWeight(string carNumber, out float weight)
        {
            weight = 0f;
            string baseSql = "select top 1 acceptnum,carnumber,carsource,cartype,carson,goodsname,theweightofcars,trucktare,tareweight,driver,flag from tb_carbase where carnumber = @0";
            DataTable dt = dapperContext.GetDataTable(baseSql, carNumber);
            // Only trucktare is read from the selected columns. The result is true whenever the
            // car has a row, even if trucktare does not parse as a float; weight then stays 0.
            if (dt.Rows.Count > 0)
            {
                string temp = dt.Rows[0]["trucktare"].ToString();
                if (float.TryParse(temp, out float result))
                {
                    weight = result;
                }
                return true;
            }
            return false;
        }

        public Dictionary<string, string> GetOrificeVariety(string carNumber)
        {
            // Every key starts as an empty string, so callers get all four keys even when no row
            // matches.
            Dictionary<string, string> result = new Dictionary<string, string>()
            {
                ["acceptnum"] = string.Empty,
                ["cardid2"] = string.Empty,
                ["cardid13"] = string.Empty,
                ["cardid14"] = string.Empty
            };
            string strSql = string.Empty;
            DatabaseType dbType = DataAccess2.GetDatabaseType();
            // Only SQL Server and MySQL get a query; any other type leaves strSql empty.
            switch (dbType)
            {
                case DatabaseType.SQLServer:
                    strSql = "select * from tb_carbase where carnumber = @0 order by acceptnum desc;";
                    break;  
                case DatabaseType.MySql:
                    strSql = "select * from tb_carbase where carnumber = @0 order by acceptnum desc LIMIT 1;";
                    break;
               
            }
            DataTable dt= dapperContext.GetDataTable(strSql, carNumber);
            // Rows come sorted by acceptnum descending, so row 0 holds the highest acceptnum; the
            // "acceptnum" entry is filled from the id column.
            if (dt.Rows.Count > 0)
            {
                result["acceptnum"] = DataConverter.ToTrimmedString(dt.Rows[0]["id"]);
                result["cardid2"] = DataConverter.ToTrimmedString(dt.Rows[0]["cardid2"]);
                result["cardid13"] = DataConverter.ToTrimmedString(dt.Rows[0]["cardid13"]);
                result["cardid14"] = DataConverter.ToTrimmedString(dt.Rows[0]["cardid14"]);
            }
            return result;
        }

        /// <summary>
        /// 更新预置信息
        /// </summary>
        /// <param name="status">预置状态 迁移5 未称3 过磅4  新称1  之前是66 和32 </param>
        /// <param name="carNumber">车号</param>
        /// <returns></returns>
        public bool UpdatePresetInfo(int status, string carNumber, string tableName)
        {
            // The tableName parameter hides the field, so this writes to the table the caller
            // names, not the constructor's one; field13 is set on every row whose field1 equals
            // the car number.
            var sql = $"update {tableName} set field13 = @0 where field1 = @1";
            int ret = dapperContext.Execute(sql, status, carNumber);
            return ret > 0;
        }

        public PresetInfo6Entity GetVehicleType(string vehicleType)
        {
            string sql = "select * from tb_vehicletype where id=@0";
            PresetInfo6Entity model = dapperContext.FirstOrDefault<PresetInfo6Entity>(sql, vehicleType);
            return model;
        }

        // 根据表名，动态生成sql查询字符串
        public string GenSQLString(string table)
        {
            #region 条件判断
            string sql = string.Empty;
            // The table argument is compared with the SQLType constants; any other value becomes a
            // plain select of all columns from that table.
            switch (table)
            {
                case SQLType.INSERTINFO:
                    {
                        #region Bass Title With Db Type 
                        var strFields = CarPlanDb.GetInstance().GetFields(table);
                        // Only the id column is wrapped in max(convert(int,...)), so every other
                        // listed column is grouped.
                        List<string> ls = strFields.Select<string, string>((s) => (s == "id" ? "max(convert(int," + s + ")) as " + s : s)).ToList<string>();
                        // Position 5 needs at least five fields, or Insert throws. With fields
                        // id,carnumber,driver,flag,spec,goodsname the select list becomes
                        // max(convert(int,id)) as
                        // id,carnumber,driver,flag,spec,dateflag,goodsname, and style 120 cut to
                        // 10 characters keeps today's date without the time.
                        ls.Insert(5, "cast(convert(varchar(10),getdate(),120) as datetime) as dateflag");
                        string strTitle = string.Join(",", ls);
                        string strGroup = string.Join(",", strFields.Where((s) => s != "id"));
                        #endregion

                        // The group by clause is added only when some field other than id exists.
                        sql = "select " + strTitle + " from tb_carbase inner join addtionalinfo on tb_carbase.carnumber=addtionalinfo.editcarnumber inner join driverinfo on tb_carbase.driver=driverinfo.drivername cross join baseinfo" + (strGroup.Length > 0 ? " group by " + strGroup : "");
                    }
                    break;
                case SQLType.REMOTECONTROLINFO:
                    {
                        string[] titles = new string[]
                    {
                    "carnumber",
                    "carsource",
                    "cartype",
                    "cardid1",
                    "carson",
                    "consigner",
                    "consignee",
                    "goodsname",
                    "spec",
                    "tareweight",
                    "grossweight",
                    "netweight",
                    "factweight",
                    "flag",
                    "flag1",
                    "flag2",
                    "laden",
                    "tareman",
                    "grossman"
                    };
                        // Only tb_carbase rows with flag 0 are returned, in these nineteen
                        // columns.
                        sql = "select " + string.Join(",", titles) + " from tb_carbase where flag = 0";
                        break;
                    }
                case SQLType.WaybillHistoryInfo:
                    {
                        // Dashes are stripped from waybillcode and the rest cast to a number; SQL
                        // Server keeps only the 50 newest codes by inputtime, while the other
                        // branch sets no limit.
                        if(dbSet.GetDatabaseType()==DatabaseType.SQLServer)
                        {
                            sql = "" + "select * from waybillinfo where cast(replace(waybillcode,'-','') as int) in (select top 50 cast(replace(waybillcode,'-','') as int) from " + table + " order by inputtime desc)";
                        }else
                        {
                            sql = "" + "select * from waybillinfo where cast(replace(waybillcode,'-','') as signed) in (select cast(replace(waybillcode,'-','') as signed) from " + table + " order by inputtime desc)";
                        }

                        break;
                    }
                default:
                    {
                        sql = "select * from " + table;
                    }
                    break;
            }
            #endregion
            return sql;
        }
    }
}
