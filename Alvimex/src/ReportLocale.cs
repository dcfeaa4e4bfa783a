/// <summary>
/// Locale codes of the report designer (the codes MultiLanguage uses).
/// </summary>
public static class ReportLocale
{
    public const string ZhCn = "zh_CN";

    public const string EnUs = "en_US";
}
