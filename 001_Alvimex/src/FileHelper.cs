using System;

public static class FileHelper
{
    /// <summary>
    /// The folder of the program's files.
    /// </summary>
    public static string AppRootPath => AppDomain.CurrentDomain.BaseDirectory;
}
