/// <summary>
/// Block and key sizes are reported as ints. Transform also receives a RandomNumberGenerator.
/// </summary>
internal interface IBlockCipher
{
    int GetBlockSize();

    int GetKeySize();

    int Transform(byte[] randomBarBytes, int start, int count, byte[] _charRangeTempl, int v, System.Security.Cryptography.RandomNumberGenerator cryptRand);
}
