using System.IO;
using System.Security.AccessControl;

public static class FileHelper
{
    /// <summary>
    /// The program's folder.
    /// </summary>
    public static readonly string AppRootPath = System.AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// Creates the folder and its parents if missing; a null security gives the default.
    /// </summary>
    public static void CreateDirectory(string path, DirectorySecurity security)
    {
        Directory.CreateDirectory(path, security);
    }

    public static string[] GetFiles(string path, string pattern, SearchOption option)
    {
        return Directory.GetFiles(path, pattern, option);
    }
}
