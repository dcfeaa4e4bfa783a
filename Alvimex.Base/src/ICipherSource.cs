/*
 * Digest setup and length queries, plus offset-based decryption with a random source.
 */
using System.Security.Cryptography;

interface ICipherSource
{

    int InitializeDigest();
    int LengthOfDigest();

    int Decrypt(byte[] input, int inputOffset, int inputLength, byte[] output, int outOffset, RandomNumberGenerator random);
}
