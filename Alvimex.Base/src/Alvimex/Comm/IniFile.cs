/*
 * Reads and writes Windows INI files through the kernel32 profile-string functions. Every read
 * goes through _Read, which retries with doubled buffers while the result fills the buffer and
 * decodes the bytes with the chosen Encoding. It falls back to the default when nothing comes
 * back. The generic read and the section and key listings build on it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
namespace Alvimex.Comm
{
    public class IniFile
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileString(string section, string key, string def, byte[] retVal, int size, string filePath);
        public IniFile(string path)
        {
            // The path is made absolute because the profile functions look for a bare file name in
            // the Windows directory, not the working directory.
            FilePath = Path.GetFullPath(path);
        }
        public string FilePath { get; private set; }
        int _buffSize = 1024;
        public int BuffSize
        {
            get { return _buffSize; }
            // Sizes of 256 or less are ignored and the current size is kept.
            set { if (value > 256) _buffSize = value; }
        }
        Encoding _encoding = Encoding.Default;
        public Encoding Encoding
        {
            get { return _encoding; }
            set { if (value != null) _encoding = value; }
        }
        public string Read(string section, string key, string defVal)
        {
            return _Read(section, key, defVal);
        }
        public T Read<T>(string section, string key, T defVal)
        {
            T value = defVal;
            string str = _Read(section, key, defVal?.ToString());
            try
            {
                // Conversion failures are printed and the default is returned: reading "abc"
                // through Read<int> with default 502 gives 502.
                value = (T)Convert.ChangeType(str, typeof(T));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return value;
        }
        public bool Write(string section, string key, object value)
        {
            // A null value passes null, which makes the API delete the key; a nonzero return means
            // success.
            return WritePrivateProfileString(section, key, value?.ToString(), FilePath) != 0;
        }
        public string[] GetSections()
        {
            var sections = new string[0];

            // A null section asks the API for every section name, with null characters between
            // them.
            var str = Read(null, null, string.Empty);
            if (!string.IsNullOrEmpty(str))
            {
                sections = str.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return sections;
        }
        public string[] GetKeys(string section)
        {
            var keys = new string[0];

            var str = Read(section, null, string.Empty);
            if (!string.IsNullOrEmpty(str))
            {
                keys = str.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return keys;
        }

        private string _Read(string section, string key, string defVal)
        {
            string value = defVal;
            int len = BuffSize;
            byte[] retVal = new byte[len];
            long length = GetPrivateProfileString(section, key, defVal?.ToString(), retVal, _buffSize, FilePath);
            if (length > 0)
            {
                var nullChars = (section == null || key == null) ? 2 : 1;
                // When the data is cut short, the API returns the buffer size minus one, or minus
                // two for name lists, so a match means the buffer may be too small. For example, a
                // 1500-byte value in 1024 bytes returns 1023; the buffer doubles to 2048 and the
                // retry returns 1500.
                while (length == len - nullChars)
                {
                    len *= 2;
                    retVal = new byte[len];
                    length = GetPrivateProfileString(section, key, defVal?.ToString(), retVal, len, FilePath);
                }
                value = Encoding.GetString(retVal, 0, (int)length);
            }
            return value;
        }
    }
}
