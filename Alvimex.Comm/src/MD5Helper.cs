/*
 * Computes MD5 digests of files, byte arrays, strings and streams, either as raw bytes or as an
 * uppercase hex string. Every string overload calls its matching byte overload and passes the
 * result through BytesToHexString, so input that the byte overload rejects with null becomes an
 * empty string rather than null. Each hashing call creates and disposes its own MD5 instance, so
 * calls share no state.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Alvimex.Comm
{
    public static class MD5Helper
    {
        /// <summary>
        /// 取得文件的MD5字符串
        /// </summary>
        /// <param name="file"></param>
        /// <returns>32位大写MD5字符串</returns>
        public static string GetFileMD5String(string file)
        {
            return BytesToHexString(GetFileMD5Bytes(file));
        }

        /// <summary>
        /// 取得文件的 MD5 Bytes
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static byte[] GetFileMD5Bytes(string file)
        {
            byte[] value = null;
            // A null, blank or nonexistent path returns null instead of throwing.
            if (!string.IsNullOrWhiteSpace(file) && System.IO.File.Exists(file))
            {
                using (MD5 md5 = MD5.Create())
                {
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        // The file is streamed through the hash, so a large file is never loaded
                        // into memory at once.
                        value = md5.ComputeHash(fs);
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// 取得bytes的MD5字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>32位大写MD5字符串</returns>
        public static string GetMD5String(byte[] bytes)
        {
            return BytesToHexString(GetMD5Bytes(bytes));
        }

        /// <summary>
        /// 取得Bytes的MD5 Bytes
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] GetMD5Bytes(byte[] bytes)
        {
            byte[] value = null;
            // An empty array returns null, not the digest of zero bytes, so GetMD5String returns
            // "" for it.
            if (bytes != null && bytes.Length > 0)
            {
                using (MD5 md5 = MD5.Create())
                {
                    value = md5.ComputeHash(bytes);
                }
            }
            return value;
        }

        /// <summary>
        /// 取得字符串的MD5字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoding">为空则默认 UTF8</param>
        /// <returns></returns>
        public static string GetMD5String(string str, Encoding encoding = null)
        {
            return BytesToHexString(GetMD5Bytes(str, encoding));
        }

        /// <summary>
        /// 取得字符串的MD5 Bytes
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoding">为空则默认 UTF8</param>
        /// <returns></returns>
        public static byte[] GetMD5Bytes(string str, Encoding encoding = null)
        {
            byte[] value = null;
            // Unlike the byte-array overload, an empty string is hashed and gives the digest of
            // zero bytes; only a null string returns null.
            if (str != null)
            {
                if (encoding == null)
                {
                    encoding = Encoding.UTF8;
                }
                using (MD5 md5 = MD5.Create())
                {
                    value = md5.ComputeHash(encoding.GetBytes(str));
                }
            }
            return value;
        }

        /// <summary>
        /// 取得数据流的MD5字符串
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static string GetMD5String(Stream stream)
        {
            return BytesToHexString(GetMD5Bytes(stream));
        }

        /// <summary>
        /// 取得数据流的MD5 Bytes
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] GetMD5Bytes(Stream stream)
        {
            byte[] value = null;
            if (stream != null)
            {
                using (MD5 md5 = MD5.Create())
                {
                    // Hashing reads from the stream's current position to its end and leaves the
                    // stream there, so a caller that has already read the stream must rewind it
                    // first.
                    value = md5.ComputeHash(stream);
                }
            }
            return value;
        }

        /// <summary>
        /// MD5 32位各式 转换为 16位 MD5 字符串
        /// </summary>
        /// <param name="md5"></param>
        /// <returns></returns>
        public static string MD5ToMD516(string md5)
        {
            string md5_16 = null;
            // Only a 32-character input is accepted; anything else returns null. The 16-character
            // form is characters 8 through 23: for "0123456789ABCDEF0123456789ABCDEF" it returns
            // "89ABCDEF01234567".
            if (md5 != null && md5.Length == 32)
            {
                md5_16 = md5.Substring(8, 16);
            }
            return md5_16;
        }

        private static string BytesToHexString(byte[] bytes)
        {
            StringBuilder result = new StringBuilder();
            if (bytes != null)
            {
                foreach (byte b in bytes)
                {
                    // X2 writes each byte as two uppercase hex digits with a leading zero, so 0x0A
                    // becomes "0A" and a 16-byte digest becomes 32 characters.
                    result.Append(b.ToString("X2"));
                }
            }
            return result.ToString();
        }
    }
}
