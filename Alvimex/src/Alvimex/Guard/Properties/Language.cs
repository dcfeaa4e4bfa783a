namespace Alvimex.Guard.Properties
{
    /// <summary>
    /// Texts of the screens.
    /// </summary>
    internal static class Language
    {
        internal static string Query_StartTime_Must_Smaller => "开始时间必须小于结束时间";
    }
}
