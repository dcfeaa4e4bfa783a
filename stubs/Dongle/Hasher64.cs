/// <summary>
/// Stand-in for the 64-bit binding of the ET199 key library (the 64-bit twin of DongleApi), for
/// a machine with no key plugged in: enumerating finds no key and every call on a key fails.
/// The number is a failure code of this stand-in; the library's own code is not known here.
/// </summary>
internal static class Hasher64
{
    private const uint NoKey = 0xF0000001;

    /// <summary>ETEnum: no key, so the count is 0.</summary>
    public static uint wo(byte[] deviceList, ref uint deviceCount)
    {
        deviceCount = 0;
        return NoKey;
    }

    public static uint wo(byte[] device) => NoKey;

    public static uint wp(byte[] device) => NoKey;

    public static uint wo(byte[] device, byte[] pin, uint pinLength, uint pinType) => NoKey;

    public static uint wo(byte[] device, byte[] oldPin, uint oldPinLength, byte[] newPin, uint newPinLength, uint pinType, byte tryCount) => NoKey;

    public static uint wo(byte[] device, byte[] fileId, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength) => NoKey;

    public static uint wo(byte[] device, uint controlCode, byte[] input, uint inputLength, byte[] output, uint outputLength, ref uint returnedLength) => NoKey;

    public static uint wo(byte[] input, uint inputLength, byte[] output, uint outputLength) => NoKey;
}
