using Alvimex.Db;
using Alvimex.Entity;
using System;

/// <summary>
/// 车辆预约计划
/// </summary>
public sealed class CarPlanDb : DataDB<car_planEntity>
{
    private static CarPlanDb _instance;

    private CarPlanDb()
    {
    }

    public static CarPlanDb GetInstance()
    {
        return _instance ?? (_instance = new CarPlanDb());
    }

    /// <summary>
    /// The newest plan of the plate that is still open (status 0) and not expired, or null.
    /// </summary>
    public car_planEntity FindActivePlan(string carNumber)
    {
        var sql = "SELECT * FROM " + TableName + " WHERE car_number = @carNumber AND status = '0' AND expire_time >= @now ORDER BY created_time DESC";
        return dapperContext.DapperQueryFirstOrDefault<car_planEntity>(sql, new { carNumber, now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
    }

    public int DeletePlans(string carNumber)
    {
        return Delete(x => x.car_number == carNumber);
    }
}
