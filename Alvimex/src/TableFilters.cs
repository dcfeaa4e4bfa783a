using System.IO;

/// <summary>
/// Where the query screens keep their conditions.
/// </summary>
public static class TableFilters
{
    public static readonly string IniPath = Path.Combine(FileHelper.AppRootPath, "TableFilters.ini");
}
