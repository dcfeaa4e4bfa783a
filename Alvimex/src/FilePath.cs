using System.IO;

public static class FilePath
{
    /// <summary>
    /// The program's own settings (form sizes, start flags, options of the screens).
    /// </summary>
    public static readonly string AppSystemIni = Path.Combine(FileHelper.AppRootPath, "AppSystem.ini");
}
