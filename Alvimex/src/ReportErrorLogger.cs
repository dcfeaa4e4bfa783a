using Alvimex.Comm;

/// <summary>
/// Log of the operations sent from the cloud: Label is the operation, Alias who sent it.
/// </summary>
public static class ReportErrorLogger
{
    public static void CheckAndLogError(QueryOptions record)
    {
        if (string.IsNullOrWhiteSpace(record.Label))
        {
            LogHelper.Error($"远程操作无内容, 操作人 {record.Alias}");
            return;
        }
        LogHelper.Trace($"远程操作 {record.Label}, 操作人 {record.Alias}");
    }
}
