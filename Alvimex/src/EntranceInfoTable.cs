/*
 * Defines a database view that joins each CarEntrance record with its car, entrance setting, area,
 * device and device kind through inner joins, so a record missing any of these links is left out.
 * One shared instance is built when the class is first used, and its constructor makes sure the
 * view exists. QueryTable then reads filtered rows from the view.
 */
using Alvimex.Db;
using Alvimex.Entity;
using System.Data;

/// <summary>
/// 出入口管理表。
/// </summary>
public sealed class EntranceInfoTable : DataDB<EntranceInfoViewModel>
{
    public override bool IsView => true;

    private EntranceInfoTable()
    {
        ResetSchema(false);
    }

    /// <summary>
    /// Initialized with the type, so the first access runs the schema check before any query.
    /// </summary>
    public static EntranceInfoTable Instance = new EntranceInfoTable();

    public DataTable QueryTable(string where)
    {
        var dt = GetDataTable(where);
        return dt;
    }

    public void ResetSchema(bool clear)
    {
        // With clear true, a table or view of the same name is dropped and the view is rebuilt.
        // With clear false, the view is created only when it is absent.
        if (dapperContext.ExistTable(TableName) && clear) dapperContext.Execute("DROP TABLE " + TableName);
        if (dapperContext.ExistView(TableName) && clear) dapperContext.DropView(TableName);
        if (!dapperContext.ExistView(TableName) || clear)
        {
            string sql = @"CREATE VIEW " + TableName + @"
                         AS
                         SELECT A.*,b.CarNumber,b.AddRuleStatus,b.DelRuleStatus,b.CarName,
                                b.CarType,b.CarColor,b.CarStatus,b.TotalSpace,b.UserName,b.CarOwnerCode,b.Telephone,b.CarLicensePhoto
                                ,c.Name EntranceName,c.Code EntranceCode,d.Name AreaName,d.Code AreaCode
                                ,e.Name DevicesName,e.Code DevicesCode,f.Name DevicesKindName,f.Kind DevicesKind,f.Category DevicesCategory,f.BigClassification DevicesBigClass
                                
                         FROM CarEntrance A
                         JOIN CarParkManage b on A.CarManageCode=b.Code
                         JOIN EntranceExitSetting c on A.EntranceCode=c.Code
                         JOIN CarArea d on A.AreaCode=d.Code
                         JOIN Devices e on A.DevicesCode=e.Code
                         JOIN DevicesKind f on e.KindCode=f.Code
                          ";
            Execute(sql);
        }
    }
}
