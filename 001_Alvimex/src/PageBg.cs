/// <summary>
/// Locale codes of the report designer (the codes MultiLanguage uses).
/// </summary>
public static class PageBg
{
    public const string ZhCn = "zh_CN";

    public static class EmergencyPassage
    {
        public const string EntryStandby = "en_US";
    }
}
