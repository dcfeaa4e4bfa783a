/// <summary>
/// Stand-in for the obfuscator's string table: the program's hidden strings are not decoded, so
/// every id gives an empty string. The call sites stay as they are (see the README, "Stand-ins in stubs/").
/// </summary>
internal static class IntegrityChecker
{
    public static string auu(int id) => string.Empty;

    public static string GetString(int id) => string.Empty;
}
