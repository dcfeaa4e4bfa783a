/// <summary>
/// Fixed texts of the program: machine type labels and the prefix of logged exceptions.
/// </summary>
public static class AppLang
{
    public const string GUN_MACHINE = "枪机";

    public const string TAPE_MACHINE = "带机";

    public const string MIN_PLACE_MACHINE = "小场景机";

    public const string BIG_PLACE_MACHINE = "大场景机";

    public const string LOG_CATCH = "异常：";
}
