/// <summary>
/// Names in the registry (HKCU) under which 系统注册 keeps the station's registration.
/// </summary>
public static class MessageStrings
{
    public const string SystemReg = @"Software\Alvimex\SystemReg";

    public const string RegStationId = "StationId";

    public const string RegStationName = "StationName";

    public const string RegComputerCode = "ComputerCode";

    public const string RegRegCode = "RegCode";

    public const string deadLine = "DeadLine";
}
