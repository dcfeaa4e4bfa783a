/*
 * Plain value types holding connection credentials, row and column counts, and operation kinds.
 */
using Alvimex.Comm;

public struct ConnectionInfo
{
    public string Server; public string Database; public string UserName; public string Password;
}

internal struct CountPair
{
    public int RowCount; public int ColumnCount;
}

public enum OperationType
{
    Default, Purchase, Sales, Turnover, Other
}
