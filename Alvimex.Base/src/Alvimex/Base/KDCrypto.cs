/*
 * Offers static text encoding, text decoding and salted MD5 hashing. Encode and decode each build
 * a fresh CodeRunner and run the same EncodeJson key routine. They differ only in the fixed string
 * argument, and each casts the result to string.
 */
using System.Security.Cryptography;
using System.Text;

namespace Alvimex.Base
{
    public static class KDCrypto
    {
        public static string KDEncode(string text)
        {
            var runner = new CodeRunner();
            return (string)runner.Run(new EncodeJson().KeyWay, "PFUNlQ^3o$", text);
        }

        public static string KDDecode(string text)
        {
            var runner = new CodeRunner();
            return (string)runner.Run(new EncodeJson().KeyWay, "PF)`>Q^3o$", text);
        }



        public static string KDMD5(string source)
        {
            // Null or empty input yields an empty string rather than a hash of the prefix alone.
            if (source == null || source.Length < 1)
                return string.Empty;
            // The fixed prefix salts the hash: "abc" is hashed as "Kd_abc", so results differ from
            // a plain MD5 of the input.
            source = "Kd_" + source;
            return GetMD5HashString(source);
        }
        //加密MD5的方法
        private static string GetMD5HashString(string sourceValue)
        {
            StringBuilder sb = new StringBuilder();

            MD5CryptoServiceProvider MD5CSP = new MD5CryptoServiceProvider();
            byte[] DervedKey = MD5CSP.ComputeHash(Encoding.GetEncoding("utf-8").GetBytes(sourceValue));
            for (int i = 0; i < DervedKey.Length; i++)
            {
                // Two lowercase hex digits per byte turn the 16-byte digest into 32 characters.
                sb.AppendFormat("{0:x2}", DervedKey[i]);
            }
            return sb.ToString();
        }
    }
}
