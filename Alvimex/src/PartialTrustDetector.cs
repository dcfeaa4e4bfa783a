/*
 * Checks once, in the static constructor, whether the assembly holding DispatchTableFactory
 * reports full trust, and caches the answer for IsFullyTrusted.
 */
using System;
using System.Reflection;
using System.Security;

internal static class PartialTrustDetector
{
    private static readonly bool isFullyTrusted;

    static PartialTrustDetector()
    {
        isFullyTrusted = DetectFullTrust();
    }

    private static bool DetectFullTrust()
    {
        try
        {
            // Runtimes before version 4 count as not fully trusted.
            if (Environment.Version.Major < 4)
            {
                return false;
            }
            var assembly = typeof(DispatchTableFactory).Assembly;
            var assembly2 = typeof(SecurityCriticalAttribute).Assembly;
            var result = false;
            object[] customAttributes = assembly.GetCustomAttributes(false);
            // The result is true only if AllowPartiallyTrustedCallersAttribute is present and no
            // other attribute forces an early false.
            foreach (object obj in customAttributes)
            {
                if (obj is AllowPartiallyTrustedCallersAttribute)
                {
                    result = true;
                }
                else
                {
                    var type = obj.GetType();
                    // An attribute from the SecurityCriticalAttribute assembly whose full name
                    // matches the stored name, and whose byte property read by reflection is not
                    // 2, makes the result false.
                    if (type.Assembly == assembly2 && IntegrityChecker.auu(1244144314).Equals(type.FullName, StringComparison.Ordinal) && (byte)type.GetProperty(IntegrityChecker.auu(1244144489)).GetValue(obj, null) != 2)
                    {
                        return false;
                    }
                }
            }
            return result;
        }
        catch
        {
        }
        // Any exception also yields false.
        return false;
    }

    public static bool IsFullyTrusted() => isFullyTrusted;
}
