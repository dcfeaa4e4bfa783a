/// <summary>
/// The licence check of the main window's timer: an ET199 key must be plugged in and open.
/// </summary>
public static class LicenseCheck
{
    /// <summary>
    /// Room given to the key library for each key it lists.
    /// </summary>
    private const int KeyEntrySize = 1024;

    /// <summary>
    /// Lists the keys (first asking their number), then opens and closes the first one; true only
    /// when a key is there and opens.
    /// </summary>
    public static bool dum()
    {
        uint count = 0;
        HashDispatcher.ComputeHash(null, ref count);
        if (count == 0)
        {
            return false;
        }
        var keys = new byte[count * KeyEntrySize];
        if (HashDispatcher.ComputeHash(keys, ref count) != 0 || count == 0 || HashDispatcher.ComputeHash(keys) != 0)
        {
            return false;
        }
        HashDispatcher.ComputeChecksum(keys);
        return true;
    }
}
