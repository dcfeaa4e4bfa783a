using Alvimex.Comm;

/// <summary>
/// Texts of the panels in the current language; a key without a translation stands for itself.
/// </summary>
public static class Strings
{
    /// <summary>
    /// The lookup needs only the key; the numbers the callers pass are not used.
    /// </summary>
    public static string Get(string key, int table, int id)
    {
        return MultiLanguage.Instance.Trans(key);
    }
}
