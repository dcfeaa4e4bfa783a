/*
 * Copies the debug-log setting into LogHelper, then checks the stored MachineKey against the
 * current hardware id. When no key is stored or the keys differ, it clears DordadorStationId,
 * stores the new key and saves the options.
 */
using Alvimex.Comm;
using Alvimex.Entity;
using Alvimex.Guard;

public static class MachineKeyInitializer
{
    public static void ApplyLogSettings()
    {
        LogHelper.SaveDebugLog = AppOption.Instance.SaveDebugLog;
        EnsureMachineKey();
    }
    /// <summary>
    /// 电脑更换后重置一些重要的参数
    /// </summary>
    public static void EnsureMachineKey()
    {
        string machineKey = HardwareIdentifier.GetHardwareId();
        bool valid = !string.IsNullOrWhiteSpace(machineKey);
        // A blank hardware id leaves the options untouched.
        if (valid)
        {
            var option = AppOption.Instance;
            bool changed = string.IsNullOrWhiteSpace(option.MachineKey) || option.MachineKey != machineKey;
            if (changed)
            {
                option.DordadorStationId = string.Empty;
                option.MachineKey = machineKey;
                OptionExtensions.SaveOptions(option);
            }
        }
    }
}
