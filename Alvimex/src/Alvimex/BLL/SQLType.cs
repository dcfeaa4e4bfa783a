namespace Alvimex.BLL
{
    /// <summary>
    /// Table names that PresetInfoBLL.GenSQLString builds a query of its own for.
    /// </summary>
    public static class SQLType
    {
        public const string INSERTINFO = "INSERTINFO";
        public const string REMOTECONTROLINFO = "REMOTECONTROLINFO";
        public const string WaybillHistoryInfo = "WaybillHistoryInfo";
    }
}
