/*
 * Runs a WMI query and returns one property of the first result as a string.
 */
using System.Management;

public static class HardwareIdentifier
{
    public static string GetHardwareId()
    {
        var managementObjectSearcher = new ManagementObjectSearcher(IntegrityChecker.auu(1244215981));
        var managementObjectCollection = managementObjectSearcher.Get();
        string result = null;
        // Only the first result is read; null comes back when there are no results or the property
        // is null.
        foreach (ManagementObject managementObject in managementObjectCollection)
        {
            result = managementObject[IntegrityChecker.auu(1244166835)]?.ToString();
            break;
        }
        return result;
    }
}
