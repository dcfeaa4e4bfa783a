/// <summary>
/// 操作日志: an operation, written to the day log under the logged-in user.
/// </summary>
public static class OperationLogger
{
    public static void Log(string text, string station)
    {
        DayLogStore.Instance.AddLog(text, station, UserSession.UserName());
    }
}
