using Alvimex.Db;
using Alvimex.Entity;
using System.IO;
using System.Linq;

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
    /// The query the record screens filter: every row of the entrance-guard view, with the fields
    /// 字段设置 shows (all when none is chosen).
    /// </summary>
    public string GetWhereExt()
    {
        var shown = GetList().Where(x => x.ShowFlag).OrderBy(x => x.DisplayOrder).Select(x => x.FieldsName).ToArray();
        return "select " + (shown.Length > 0 ? string.Join(", ", shown) : "*") + " from " + EntranceInfoTable.Instance.TableName;
    }

    /// <summary>
    /// The folder of the local database files.
    /// </summary>
    public string GetDataFolder()
    {
        return Path.Combine(FileHelper.AppRootPath, "Database") + Path.DirectorySeparatorChar;
    }
}
