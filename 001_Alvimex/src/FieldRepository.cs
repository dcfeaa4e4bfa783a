using Alvimex.Db;
using Alvimex.Entity;
using System.IO;

/// <summary>
/// 字段设置 (ShowFieldsView), and the data source the record screens start their queries from.
/// </summary>
public sealed class FieldRepository : DataDB<ShowFieldsViewEntity>
{
    private FieldRepository()
    {
    }

    public static readonly FieldRepository DataFolderProvider = new FieldRepository();

    /// <summary>
    /// The query the record screens filter: every row of the entrance-guard view.
    /// </summary>
    public string GetWhereExt()
    {
        return "select * from " + EntranceInfoTable.Instance.TableName;
    }

    /// <summary>
    /// The folder of the local database files.
    /// </summary>
    public string GetDataFolder()
    {
        return Path.Combine(FileHelper.AppRootPath, "Database") + Path.DirectorySeparatorChar;
    }
}
