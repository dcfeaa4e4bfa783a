/*
 * Declares native entry points for a hardware key library and an RSA helper library, each
 * returning a uint status code. Devices are identified by byte arrays passed to every device call.
 */
using System.Runtime.InteropServices;

public sealed class DongleApi
{
    /// <summary>
    /// The relative path ties loading to the directory layout around the running process.
    /// </summary>
    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETEnum")]
    public static extern uint ETEnum(byte[] deviceList, ref uint deviceCount);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETOpen")]
    public static extern uint ETOpen(byte[] device);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETClose")]
    public static extern uint ETClose(byte[] device);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETVerifyPin")]
    public static extern uint ETVerifyPin(byte[] device, byte[] pin, uint pinLength, uint pinType);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETChangePin")]
    public static extern uint ETChangePin(byte[] device, byte[] oldPin, uint oldPinLength, byte[] newPin, uint newPinLength, uint pinType, byte tryCount);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETExecute")]
    public static extern uint ETExecute(byte[] device, byte[] fileId, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength);

    [DllImport("..\\..\\Dog\\ET199_32.dll", EntryPoint = "ETControl")]
    public static extern uint ETControl(byte[] device, uint controlCode, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength);

    /// <summary>
    /// Unlike the device functions, this library is named without a path.
    /// </summary>
    [DllImport("RSAEnc.dll", EntryPoint = "RSAData")]
    public static extern uint RSAData(byte[] input, uint inputLength, byte[] output, uint outputLength);
}
