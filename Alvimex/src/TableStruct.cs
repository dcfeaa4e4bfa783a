/// <summary>
/// Table names the car plan screens query.
/// </summary>
public static class TableStruct
{
    /// <summary>
    /// [0] the table whose columns are listed, [1] its id column, [2] the table queries read from.
    /// </summary>
    public static readonly string[] CarPlanFields = { "car_plan", "id", "car_plan" };
}
